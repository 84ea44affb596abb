/*
 * Numbers annotation kinds explicitly; zero is AnnotationTypeError, so an unset or
 * zero-initialised value reads as that error member rather than as a link.
 */
namespace NordaRio;

public enum AnnotationType
{
    AnnotationTypeError = 0,
    LinkAnnotation = 1,
    FreeTextAnnotation = 2,
    TextAnnotation = 3,
    LineAnnotation = 4,
    SquareAnnotation = 5,
    CircleAnnotation = 6,
    PolyLineAnnotation = 7,
    PolygonAnnotation = 8,
    HighlightAnnotation = 9,
    UnderlineAnnotation = 10,
    StrikeOutAnnotation = 11,
    SquigglyAnnotation = 12,
    StampAnnotation = 13,
    InkAnnotation = 14,
    ThreeDAnnotation = 15,
    RichMediaAnnotation = 16,
    SoundAnnotation = 17,
    MovieAnnotation = 18
}
