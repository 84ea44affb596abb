/*
 * Signature graphic choice: GraphicOff 0, SignatureGraphic 1, NameAsGraphic 2.
 */
namespace Interop.AldeDex;



public enum GraphicKind
{
    GraphicOff,
    SignatureGraphic,
    NameAsGraphic
}
