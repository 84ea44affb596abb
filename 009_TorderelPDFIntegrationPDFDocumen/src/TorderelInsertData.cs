/*
 * Holds the placement and page-range settings shared by text and image inserts, and checks them
 * against an open GalmeZo document. InsertData here inserts nothing. It returns 1 when the control
 * is missing or has no pages; otherwise it clamps the page range to the document and returns 0.
 * Derived classes call it before adding their own content.
 */
using System;
using System.Runtime.InteropServices;
using NordaRio;

namespace Torderel.PDFIntegration.PDFDocument
{
    [GuidAttribute("780FC3D2-582E-418D-B41B-03CC53D3AE30"),
    ClassInterfaceAttribute(ClassInterfaceType.None),
    ComVisibleAttribute(true)]
    public class TorderelInsertData : ITorderelInsertData
    {
        #region Properties

        /// <summary>
        /// Protected so derived InsertData methods can overwrite it with the GalmeZo result;
        /// ErrorCode exposes it read-only.
        /// </summary>
        protected int errorCode;

        /// <summary>
        /// Erste Seite, auf der die Daten eingefügt werden sollen
        /// </summary>
        public virtual int FirstPage
        {
            get { return firstPage; }
            set { firstPage = value; }
        }

        private int firstPage;

        /// <summary>
        /// Letzte Seite, auf der die Daten eingefügt werden sollen
        /// </summary>
        public virtual int LastPage
        {
            get { return lastPage; }
            set { lastPage = value; }
        }

        private int lastPage;

        public virtual double LocationX
        {
            get { return locationX; }
            set { locationX = value; }
        }
        
        private double locationX;
        
        public virtual double LocationY
        {
            get { return locationY; }
            set { locationY = value; }
        }
        private double locationY;

        public virtual double Width
        {
            get { return width; }
            set { width = value; }
        }
        private double width;

        public virtual double Height
        {
            get { return height; }
            set { height = value; }
        }
        private double height;

        public virtual bool Behind
        {
            get { return behind; }
            set { behind = value; }
        }
        private bool behind;

        public virtual double TransparencyRatio
        {
            get { return transparencyRatio; }
            set { transparencyRatio = value; }
        }
        private double transparencyRatio;

        public virtual int BlendMode
        {
            get { return blendMode; }
            set { blendMode = value; }
        }
        private int blendMode;

        public virtual int ErrorCode
        {
            get { return errorCode; }
        }
        #endregion

        #region ITorderelInsertData Members
        /// <summary>
        /// Method for inserting  data into existing PDF document
        /// </summary>
        /// <param name="pdfControl">GalmeZo PDF control to which the data should be added</param>        
        [CLSCompliant(false)]
        public virtual int InsertData(GalmeZoControlClass pdfControl)
        {
            // 1 is the code for both early exits; 0 is set only after the page range has been
            // clamped.
            errorCode = 1;
            // PdfControl nicht gesetzt, Exit
            if (pdfControl == null)
            {
                return errorCode;
            }
            // Keine Seiten im Dokument, Exit
            else if (pdfControl.NumberOfPages < 1)
            {
                return errorCode;
            }

            // Lastpage weniger als eine Seite oder größer als die letzte Seite? Dann die letzte Seite
            if ((lastPage < 1) || (lastPage > pdfControl.NumberOfPages))
            {
                // Clamped values are written back to the fields, so FirstPage and LastPage then
                // report the range actually used. Example with 5 pages: FirstPage 0 and LastPage 9
                // become 1 and 5, while FirstPage 7 and LastPage 3 become 3 and 3.
                lastPage = pdfControl.NumberOfPages;
            }

            // Firstpage weniger als die erste Seite? Dann die erste Seite
            if (firstPage < 1)
            {
                firstPage = 1;
            }

            // Firstpage größer als die letzte Seite? Dann die letzte Seite
            else if (firstPage > lastPage)
            {
                // This also covers a FirstPage beyond the document, because LastPage is at most
                // NumberOfPages by this point.
                firstPage = lastPage;
            }

            errorCode = 0;


            return errorCode;
        }
        #endregion
    }
}
