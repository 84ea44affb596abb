/*
 * Two icon kinds, Info and Warning, with implicit values 0 and 1.
 */
namespace TORDEREL.Druckservice.LayoutDBAdministration.UI
{
    internal enum InfoIcon
    {
        Info,
        Warning
    }
}
