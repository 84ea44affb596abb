/*
 * Turns an image file and its placement settings into a GalmeZo image and stamps it onto a range
 * of pages of an open document. Placement, page range and error state are inherited from
 * TorderelInsertData, and the overrides here only forward to the base properties. InsertData first
 * lets the base class check the control and clamp FirstPage and LastPage. It then converts the
 * settings once and adds the same GalmeZo image object to every page in the range, changing only
 * its page number.
 */
using System;
using System.Runtime.InteropServices;
using System.IO;
using NordaRio;

namespace Torderel.PDFIntegration.PDFDocument
{
    /// <summary>
    /// COM-creatable class with a fixed GUID. Because it uses ClassInterfaceType.None, COM clients
    /// reach it only through ITorderelImageData.
    /// </summary>
    [GuidAttribute("8849A815-6C13-4AA4-9C68-5225D79EF488"),
    ClassInterfaceAttribute(ClassInterfaceType.None),
    ComVisibleAttribute(true)]
    public sealed class TorderelImageData : TorderelInsertData, ITorderelImageData
    {
        #region Properties



        #region Images
        public override double LocationX
        {
            get { return base.LocationX; }
            set { base.LocationX = value; }
        }

        public override double LocationY
        {
            get { return base.LocationY; }
            set { base.LocationY = value; }
        }

        public override double Width
        {
            get { return base.Width; }
            set { base.Width = value; }
        }

        public override double Height
        {
            get { return base.Height; }
            set { base.Height = value; }
        }

        public override bool Behind
        {
            get { return base.Behind; }
            set { base.Behind = value; }
        }

        public override int ErrorCode
        {
            get { return base.ErrorCode; }
        }

        public override double TransparencyRatio
        {
            get { return base.TransparencyRatio; }
            set { base.TransparencyRatio = value; }
        }

        public override int BlendMode
        {
            get { return base.BlendMode; }
            set { base.BlendMode = value; }
        }

        private string imageFileName;

        public string ImageFileName
        {
            get { return imageFileName; }
            set { imageFileName = value; }
        }

        private object imageStream;

        public object ImageStream
        {
            get { return imageStream; }
            set { imageStream = value; }
        }
        #endregion
        #endregion

        #region Construction
        public TorderelImageData()
        {
        }
        #endregion

        #region Methods
        /// <summary>
        /// Bereitet die Ausgangsdaten zum Einfügen als Galmezo-Daten auf.
        /// </summary>
        /// <param name="skyImageData">Galmezo-Imagedaten</param>
        /// <returns>True, wenn die Datenkonvertierung erfolgreich war, sonst false</returns>
        private bool TorderelImageDataToSkyImageData(out SPImage skyImageData)
        {
            // isOk stays false unless every step below completes. Any exception, including the
            // FileNotFoundException thrown below, is passed on, so InsertData adds nothing and
            // returns a failure code.
            bool isOk = false;
            skyImageData = null;

            try
            {
                if (File.Exists(ImageFileName))
                {
                    skyImageData = new SPImageClass();

                    // A width or height below 1 means the image's own pixel size is used. Example:
                    // Width 0 and Height 50 on a 200 x 100 image give Width 200 and Height 50. The
                    // values are written back to the properties, so they stay set for later calls.
                    if ((Height < 1) || (Width < 1))
                    {
                        System.Drawing.Image image = System.Drawing.Image.FromFile(ImageFileName);

                        if (image != null)
                        {
                            if (Height < 1)
                            {
                                Height = image.Height;
                            }

                            if (Width < 1)
                            {
                                Width = image.Width;
                            }

                            image.Dispose();
                        }
                    }

                    skyImageData.Height = Height;
                    skyImageData.Width = Width;
                    skyImageData.Behind = Behind;
                    // The integer property is cast to the GalmeZo BlendMode enum with no range
                    // check.
                    skyImageData.BlendMode = (BlendMode)BlendMode;
                    skyImageData.PositionX = LocationX;
                    skyImageData.PositionY = LocationY;
                    skyImageData.TransparentRatio = TransparencyRatio;
                    skyImageData.ImageFileName = ImageFileName;

                    isOk = true;
                }
                else
                {
                    // Passed on through the catch blocks below to InsertData.
                    throw new FileNotFoundException("Datei nicht gefunden", ImageFileName);
                }
            }
            catch (COMException)
            {
                throw;
            }
            catch (Exception)
            {
                throw;
            }

            return isOk;
        }
        #endregion

        #region ITorderelInsertData Members
        /// <summary>
        /// Method for inserting a image into existing PDF document
        /// </summary>
        /// <param name="pdfControl">GalmeZo PDF control to which the data should be added</param>        
        [CLSCompliant(false)]        
        public override int InsertData(GalmeZoControlClass pdfControl)
        {
            // Allgemeine Versorgung durchführen, letztendliches Einfügen im Controller
            errorCode = base.InsertData(pdfControl);
            // The returned code comes from the last AddImage call in the range that did not
            // return 0, or from the last page if all returned 0. If conversion or AddImage throws,
            // the HRESULT of the exception is returned.
            try
            {
                SPImage skyImageData;
                if (TorderelImageDataToSkyImageData(out skyImageData))
                {
                    for (int seite = FirstPage; seite <= LastPage; seite++)
                    {
                        // Only PageNumber changes between iterations; every other setting stays as
                        // converted above.
                        skyImageData.PageNumber = seite;

                        int pageResult = pdfControl.AddImage(skyImageData);
                        if (seite == FirstPage || pageResult != 0)
                            errorCode = pageResult;
                    }
                }
            }
            catch (COMException ex)
            {
                errorCode = ex.ErrorCode;
            }
            catch (Exception ex)
            {
                errorCode = Marshal.GetHRForException(ex);
            }

            return errorCode;
        }
        #endregion
    }
}
