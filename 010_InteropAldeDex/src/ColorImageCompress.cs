/*
 * Colour image compression choices: none, ZIP and run-length, then five JPEG and five JPEG 2000
 * levels, each set repeated as Auto variants. Values count from 0, so JPEGVeryLowCompression is 3
 * and JPEGVeryLowCompressionAuto is 13.
 */
namespace Interop.AldeDex;



public enum ColorImageCompress
{
    NoImageCompression,
    ZIPImageCompress,
    RunLengthImageCompress,
    JPEGVeryLowCompression,
    JPEGLowCompression,
    JPEGMediumCompression,
    JPEGHighCompression,
    JPEGVeryHighCompression,
    JPEG2000VeryLowCompression,
    JPEG2000LowCompression,
    JPEG2000MediumCompression,
    JPEG2000HighCompression,
    JPEG2000VeryHighCompression,
    JPEGVeryLowCompressionAuto,
    JPEGLowCompressionAuto,
    JPEGMediumCompressionAuto,
    JPEGHighCompressionAuto,
    JPEGVeryHighCompressionAuto,
    JPEG2000VeryLowCompressionAuto,
    JPEG2000LowCompressionAuto,
    JPEG2000MediumCompressionAuto,
    JPEG2000HighCompressionAuto,
    JPEG2000VeryHighCompressionAuto
}
