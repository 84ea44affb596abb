/*
 * Print progress callback that gives the current page number and the total page count.
 */
using System;

namespace Torderel.PDFToolsSDK.PDFDocument
{
  public delegate void PrintingPageDelegate(object sender, Int32 pageNumber, Int32 pageCount);
}
