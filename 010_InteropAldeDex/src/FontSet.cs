/*
 * Font embedding switch: Embedded is 0, NeverEmbedded is 1.
 */
namespace Interop.AldeDex;



public enum FontSet
{
    Embedded,
    NeverEmbedded
}
