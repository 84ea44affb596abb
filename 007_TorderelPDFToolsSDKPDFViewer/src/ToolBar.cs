/*
 * Base class for the viewer's toolbars. Each subclass supplies a flag value, a tile count and a
 * default image name. Setting ButtonImageFilename first checks the file with
 * TryValidateButtonImageFilename, then raises the change event inherited from BarBase, so the
 * owning collection and the viewer refresh the toolbars. The viewer also calls the same validator
 * directly when it probes the default image locations.
 */
using Torderel.PDFToolsSDK.PDFViewer.business;
using Torderel.PDFToolsSDK.PDFViewer.business.Design;
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;

namespace Torderel.PDFToolsSDK.PDFViewer
{
    public abstract class ToolBar : BarBase
    {
        /// <summary>
        /// Paths of this length or longer are rejected, so 255 characters is the longest path
        /// accepted.
        /// </summary>
        internal static readonly int ButtonImageFilenameMaxLength = 256; 
        /// <summary>
        /// Size of one button tile: a toolbar image must be this many pixels high and this width
        /// times ButtonTiles wide.
        /// </summary>
        internal static readonly Size ButtonSize = new Size(16, 16);

        private string buttonImageFilename = string.Empty;

        internal ToolBar()
            : base()
        {
        }

        /// <summary>
        /// Number of 16-pixel tiles the button image strip must hold side by side.
        /// </summary>
        internal abstract int ButtonTiles { get; }

        internal abstract string DefaultButtonImageFilename { get; }

        public override string ToString()
        {
            return Name;
        }

        [Obsolete]
        [Editor(typeof(business.Design.OpenFileBitmapEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [Browsable(true)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public string ButtonImageFilename
        {
            get
            {
                return this.buttonImageFilename;
            }
            set
            {
                Exception ex;
                // An invalid value throws the validator's exception and leaves the stored name and
                // the toolbar unchanged.
                if (TryValidateButtonImageFilename(value, out ex))
                {
                    buttonImageFilename = value;
                    FireEvent();
                }
                else
                {
                    throw ex;
                }
            }
        }

        internal bool TryValidateButtonImageFilename(string value, out Exception ex)
        {
            // Null or empty passes without any file check, and the viewer then falls back to the
            // default image.
            if (string.IsNullOrEmpty(value))
            {
                ex = null;
                return true;
            }

            if (value.Length >= ToolBar.ButtonImageFilenameMaxLength)
            {
                ex = new PathTooLongException(string.Format("Parameter ButtonImageFilename has the length {0}. Maximal length is {1}. Please reduce the path.", value.Length, ToolBar.ButtonImageFilenameMaxLength));
                return false;
            }

            if (!File.Exists(value))
            {
                ex = new FileNotFoundException();
                return false;
            }

            Bitmap tmpValue = null;
            try
            {
                // A file that exists but cannot be read as an image throws here and is returned
                // through ex, like the checks below.
                tmpValue = new System.Drawing.Bitmap(value);

                // a File with BitDepth 8 has exact 256 entries
                if (tmpValue.Palette.Entries.Length != 256)
                {
                    throw new ArgumentException("Bitmap file has no 8-Bit format.");
                }

                // Check the size of the buttons to be sure that we have one group of pictures for one tool.
                Size expectedSize = ToolBar.ButtonSize;
                // Example: a toolbar with 5 tiles needs an 80 by 16 bitmap, so a 16 by 16 file
                // fails.
                expectedSize.Width *= this.ButtonTiles;
                if (!tmpValue.Size.Equals(expectedSize))
                {
                    throw new ArgumentException(
                        string.Format("Bitmap size is false. Bitmap size is: Width: {0}, Hight: {1}. Expected size: Width: {2}, Hight: {3}.",
                        tmpValue.Size.Width.ToString(), tmpValue.Size.Height.ToString(),
                        expectedSize.Width.ToString(), expectedSize.Height.ToString()));
                }

                ex = null;
                return true;
            }
            catch (Exception exc)
            {
                ex = exc;
            }
            finally
            {
                // This also runs after the success return, so the bitmap is disposed whether
                // validation passes or fails.
                if (tmpValue != null)
                {
                    tmpValue.Dispose();
                }
            }

            return false;
        }
    }
}
