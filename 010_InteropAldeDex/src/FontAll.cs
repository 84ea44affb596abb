/*
 * Font scopes All, Reagion, Customize and CustomizeAll, valued 1 to 4.
 */
namespace Interop.AldeDex;



public enum FontAll
{
    All = 1,
    Reagion,
    Customize,
    CustomizeAll
}
