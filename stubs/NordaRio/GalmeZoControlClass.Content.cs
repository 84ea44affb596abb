// Stand-in for the GalmeZo PDF control (see GalmeZoControlClass.cs): stamping content onto the open document's
// pages (AddText, AddImage) and attaching files (AddEmbeddedFile), handed on to PDFsharp.
using System;

namespace NordaRio;
