/*
 * Lists kinds of user, each with a German display text in its Description attribute; the values
 * are 0, 1 and 2.
 */
using System.ComponentModel;

namespace TORDEREL.Druckservice.LayoutDBAdministration.Logik
{
    internal enum UserType
    {
        [Description(@"Windows Benutzer")]
        WindowsUser = 0,
        
        [Description(@"TORDEREL Benutzer")]
        NukoUser,

        [Description(@"Kanzlei Benutzer")]
        KanzleiUser
    }
}
