/*
 * Three colour profiles valued 1 to 3, so no member is 0.
 */
namespace Interop.AldeDex;



public enum ColorProfile
{
    JapanColorCoated = 1,
    CoatedFOGRA27,
    USWebCoatedv2
}
