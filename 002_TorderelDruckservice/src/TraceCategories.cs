/*
 * Names the trace category used by every migration log message.
 */
namespace Torderel.Druckservice
{
    public static class TraceCategories
    {
        public const string DsConv = "Torderel.Druckservice.ConvSQL";
    }
}
