/*
 * Image compression choices: lossless zip at zero, then JPEG and JPEG 2000.
 */
namespace NordaRio;

public enum CompressFormat
{
    ZipFormat = 0,
    JpegFormat = 1,
    Jpeg2000Format = 2
}
