/*
 * Monochrome compression choices: zip, CCITT or JBIG2, with zip as zero.
 */
namespace NordaRio;

public enum CompressFormatMono
{
    ZipFormatMono = 0,
    CCITTFormatMono = 1,
    JBIG2FormatMono = 2
}
