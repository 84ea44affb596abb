/*
 * Holds the placement and appearance settings shared by inserted and extracted content: blend
 * mode, background flag, location, size, alignment position, transparency and a rendering matrix.
 * A new instance starts with blend mode Normal, in the foreground, with zero location and size,
 * transparency 0 and an identity matrix.
 */
using System;
using System.Drawing;

namespace Torderel.PDFToolsSDK.PDFDocument.Business.Content
{
    using Helper;

    /// <summary>
    /// Object and its common properties which are embedded in a pdf-document.
    /// </summary>
    internal class ContentBase : IPDFContent
    {
        private double transparency;

        #region Constructor

        public ContentBase()
        {
            this.BlendMode = BlendMode.Normal;
            this.InsertInBackground = false;
            this.Location = new PointF();
            this.Size = new SizeF();
            this.Transparency = 0;
            this.RenderingMatrix = new RenderMatrix();
        }

        #endregion

        #region Properties

        public BlendMode BlendMode
        {
            get;
            set;
        }

        public bool InsertInBackground
        {
            get;
            set;
        }

        public double Transparency
        {
            get{ return this.transparency; }
            set
            {
                // Every write through this property is range-checked, so only SetInvalidProperties
                // can store a value outside the range.
                Validation.TransparencyinRange(value, "value");

                this.transparency = value;
            }
        }

        public PointF Location
        {
            get;
            set;
        }

        public Position Position
        {
            get;
            set;
        }

        public SizeF Size
        {
            get;
            set;
        }

        public IPDFRenderMatrix RenderingMatrix
        {
            get;
            set;
        }

        #endregion

        #region Methods

        internal void SetInvalidProperties()
        {
            // Called for extracted images to mark position, transparency and blend mode as having
            // no known value.
            this.Position = Position.None;
            this.transparency = -1; // Can not be -1 using the public property.
            this.BlendMode = (BlendMode)(-1);
        }

        #endregion
    }
}
