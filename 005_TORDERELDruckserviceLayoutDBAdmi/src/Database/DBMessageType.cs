/*
 * Message categories for database results; apart from Success each value is a separate bit, so
 * Warning | Failure gives 0x06.
 */
using System.Data.SqlClient;
using TORDEREL.Druckservice.LayoutDBAdministration.Database;
using Torderel.Framework.Diagnostics;

namespace TORDEREL.Druckservice.LayoutDBAdministration.Database
{
    public enum DBMessageType
    {
        Success = 0x00,
        Info = 0x01,
        Warning = 0x02,
        Failure = 0x04,
        DBNotAvailable = 0x08,
        ProfileNotFound = 0x10,
        JobProcessorNotFound = 0x20
    }
}
