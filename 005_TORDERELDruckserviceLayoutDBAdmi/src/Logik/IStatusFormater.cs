/*
 * Lists the states a data path can have, and declares a contract that turns a DatapathAnalyser
 * into status text.
 */
namespace TORDEREL.Druckservice.LayoutDBAdministration.Logik
{
    internal enum PathState
    {
        Unloaded = 0,
        Registered = 1,
        Invalid = 2,
        Error = 3,
        Unreachable = 4
    }

    internal interface IStatusFormater
    {
        string GetStatusText(DatapathAnalyser analyser);
    }
}
