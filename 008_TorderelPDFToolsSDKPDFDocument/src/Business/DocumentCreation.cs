/*
 * Creates a new document in the shared PDF control from an image file, an in-memory image or a
 * number of blank pages. Each public method checks its input, wraps the matching control call in a
 * Func<int> and hands it to CreateDocumentInvoker. The invoker runs the call, counts a return of 0
 * as success, and on success replaces the document's info with fixed values for a new document and
 * installs an open parameter in Auto mode. It also records the outcome in the document's store and
 * manipulation flag.
 */
using System;
using System.Runtime.InteropServices;
using Torderel.PDFToolsSDK.PDFDocument.Business.Document;
using Torderel.PDFToolsSDK.PDFDocument.Business.DocumentInfo;
using Torderel.PDFToolsSDK.PDFDocument.Business.Helper;
using Torderel.PDFToolsSDK.PDFException;
using Torderel.PDFToolsSDK.PDFException.Tracing;

namespace Torderel.PDFToolsSDK.PDFDocument.Business
{
    internal class DocumentCreation : TorderelPDFDocumentBaseClass
    {
        public DocumentCreation(TorderelPDFDocument pdfDocument) : base(pdfDocument) {}

        public bool CreateDocumentFromImage(string imageFilename)
        {
            using (Tracer.TraceMethod("CreateDocumentFromImage(string imageFilename)", imageFilename))
            {
                // Checks run in this order: name present, file exists, name length, supported
                // image extension.
                Validation.StringNullOrEmpty(imageFilename, "imageFilename");
                Validation.FileNotExists(imageFilename);
                Validation.FileNameLength(imageFilename);
                Validation.FilenameExtensionImageSupported(imageFilename, "imageFilename", true);

                Func<int> createDocFromImage = () =>
                                               PDFControl.ImageFile2Pdf(imageFilename);

                return CreateDocumentInvoker(createDocFromImage);
            }
        }

        public bool CreateDocumentFromImage(string imageFilename, IPage page, ImageAspectRatio ratio)
        {
            // page is read for tracing before any check, so a null page throws
            // NullReferenceException here.
            using (Tracer.TraceMethod("CreateDocumentFromImage(string imageFilename, IPage page, ImageAspectRatio ratio)", imageFilename, page.Height, page.Width, ratio))
            {
                Validation.StringNullOrEmpty(imageFilename, "imageFilename");
                Validation.FileNotExists(imageFilename);
                Validation.FileNameLength(imageFilename);
                Validation.FilenameExtensionImageSupported(imageFilename, "imageFilename", true);

                // Only ImageAspectRatio.Maintain yields true; every other value passes false.
                bool skyRatio = GetSkyRatio(ratio);

                Func<int> createDocFromImage = () =>
                                               PDFControl.ImageFile2PdfEx(imageFilename, 0, page.Width, page.Height, skyRatio);

                return CreateDocumentInvoker(createDocFromImage);
            }
        }

        private bool GetSkyRatio(ImageAspectRatio ratio)
        {
          return (ratio == ImageAspectRatio.Maintain);
        }

        public bool CreateDocumentFromImage(System.Drawing.Image image)
        {
            using (Tracer.TraceMethod("CreateDocumentFromImage(Image image)"))
            {
                Validation.ArgumentNotNull(image, "image");
                
                object imageByteObject = new object();
                // ToByteObject fills imageByteObject through the ref argument and returns its
                // size; the lambda then passes that same captured variable by ref to the control.
                uint imageByteObjectSize = image.ToByteObject(ref imageByteObject);

                Func<int> createDocFromImage = () =>
                                               PDFControl.Image2Pdf(ref imageByteObject, imageByteObjectSize);

                return CreateDocumentInvoker(createDocFromImage);
            }
        }

        public bool CreateDocumentFromImage(System.Drawing.Image image, IPage page, ImageAspectRatio ratio)
        {
            using (Tracer.TraceMethod("CreateDocumentFromImage(Image image, IPage page, ImageAspectRatio ratio)", page.Height, page.Width, ratio))
            {
                Validation.ArgumentNotNull(image, "image");
                
                object imageByteObject = new object();
                uint imageByteObjectSize = image.ToByteObject(ref imageByteObject);

                bool skyRatio = GetSkyRatio(ratio);

                Func<int> createDocFromImage = () =>
                                               PDFControl.Image2PdfEx(ref imageByteObject, imageByteObjectSize, 0, page.Width, page.Height, skyRatio);

                return CreateDocumentInvoker(createDocFromImage);
            }
        }

        public bool CreateDocument(IPage page, int numberOfPages)
        {
            using (Tracer.TraceMethod("CreateDocument(IPage page, int numberOfPages)", page.Height, page.Width, numberOfPages))
            {
                // Creates the page description object through its coclass interface.
                var skyPage = new NordaRio.SPPage();
              
                // Height, width and page count are copied from the caller, so every new page gets
                // the same size.
                skyPage.Height = page.Height;
                skyPage.NumberOfPages = numberOfPages;
                skyPage.Width = page.Width;

                Func<int> createDocument = () =>
                                               PDFControl.CreateNewDocument(skyPage);

                return CreateDocumentInvoker(createDocument);
            }
        }

        private bool CreateDocumentInvoker(Func<int> createDocument)
        {
            using (Tracer.TraceMethod("CreateDocumentInvoker(Func<int> createDocument)"))
            {
                try
                {
                    // Any return other than 0 gives false without an exception; only COMException
                    // is wrapped below, other exceptions pass through.
                    bool success = (createDocument.Invoke() == 0);

                    if (success)
                    {
                        // Page count is read from the control after creation; the other values are
                        // fixed, with version 1.4 from PDFDocumentConstants.
                        pdfDocument.documentInfoInternal = new PDFDocumentInfoDummy
                                                       	{
                                                       		IsEncrypted = false,
                                                       		IsPDFA = false,
                                                       		Permissions = 0,
                                                       		PDFVersion = PDFDocumentConstants.NewDocumentPDFVersion,
                                                       		PageCount = pdfDocument.PDFControl.NumberOfPages
                                                       	};

                        // OpenMethod reads OpenParameter, its document and its password when it is
                        // invoked, not when this object is built.
                        OpenParameter = new OpenParameterFile
                                        {
                                            Mode = OpenMode.Auto,
                                            OpenMethod = () => PDFControl.Open((string)OpenParameter.Document, OpenParameter.Password.ConvertToUnsecureString(), (NordaRio.OpenMode)OpenParameter.Mode)
                                        };
                    }

                    // Written on both outcomes, so a failed creation sets the flag to false.
                    pdfDocument.Store.DocumentWasCreated = success;
                    // The or-assignment only ever turns the flag on; a failure keeps its earlier
                    // value.
                    WasManipulated |= success;

                    Tracer.SetMethodReturnValue(success);
                    return success;
                }
                catch (COMException e)
                {
                    // The COM error is replaced by the library's wrapping exception from
                    // COMExceptionHandler.
                    throw COMExceptionHandler.GetWrappingException(e);
                }
            }
        }
    }
}
