/*
 * Copies the standard document information fields from the native ISPDocInfo object into plain
 * properties, or starts empty when built without a source. Only Trapped needs converting, because
 * the native value arrives as text.
 */
using System;
using System.Diagnostics;

namespace Torderel.PDFToolsSDK.PDFDocument.Business
{
    using Torderel.PDFToolsSDK.PDFException;
    using Torderel.PDFToolsSDK.PDFException.Tracing;
    
    [DebuggerDisplay("Author = {Author}, Creator = {Creator}, Keywords = {Keywords}, Producer = {Producer}, Subject = {Subject}, Title = {Title}, Trapped = {Trapped}")]
    internal class Metadata : IPDFMetadata
    {
        #region Properties
        
        public string Title 
        { 
            get; 
            set; 
        }
        
        public string Author 
        { 
            get; 
            set; 
        }
        
        public string Subject 
        { 
            get; 
            set; 
        }
        
        public string Keywords 
        { 
            get; 
            set; 
        }
        
        public string Creator 
        { 
            get; 
            set; 
        }
        
        public string Producer 
        { 
            get; 
            set; 
        }
        
        public bool Trapped 
        { 
            get; 
            set; 
        }
        #endregion
        
        #region Construction
        
        internal Metadata(NordaRio.ISPDocInfo docInfo)
        {
            Title       = docInfo.Title;
            Author      = docInfo.Author;
            Subject     = docInfo.Subject;
            Keywords    = docInfo.Keywords;
            Creator     = docInfo.Creator;
            Producer    = docInfo.Producer;
            bool tmp;
            
            // Trapped is set only when the lowered text parses as a Boolean, such as "true" or
            // "false"; any other text, for example "unknown", leaves it at its default false.
            if (Boolean.TryParse(docInfo.Trapped.ToLower(), out tmp))
                Trapped = tmp;
        }
        
        /// <summary>
        /// All strings stay null and Trapped stays false until they are set.
        /// </summary>
        public Metadata()
        {
        }
        #endregion
    }
}
