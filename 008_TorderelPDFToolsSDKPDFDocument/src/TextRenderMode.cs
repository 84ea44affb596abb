/*
 * Values 0 to 7 follow the PDF text rendering mode operator Tr, so each member's number is its Tr
 * mode. The last four modes add glyph outlines to the clipping path.
 */
namespace Torderel.PDFToolsSDK.PDFDocument
{
  public enum TextRenderMode
  {
    FillText, 	   		     	    // Fill text
    StrokeText,			            // Stroke text
    FillThenStrokeText,	            // Fill, then stroke text
    Invisible, 		                // Neither fill nor stroke text (invisible)
    FillTextAndAddToPathForClipping,	//Fill text and add to path for clipping
    StrokeTextAndAddToPathForClipping,	//Stroke text and add to path for clipping
    FillThenStrokeTextAndAddToPathForClipping,  //Fill, then stroke text and add to path for clipping
    AddTextToPathForClipping	    //Add text to path for clipping
  }
}
