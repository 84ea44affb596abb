/*
 * Holds the shared data access objects for applications, users and printers, plus a user
 * dictionary that ignores case. InitDataBase must run before any item's Save, Delete or CopyTo,
 * because those methods read the static accessors that it assigns.
 */
using System;
using System.Collections.Generic;
using Torderel.Framework.Diagnostics;
using Torderel.Framework.WorkItemModel;

namespace TORDEREL.Druckservice.LayoutDBAdministration.Database
{
    internal static class DataBase
    {
        /// <summary>
        /// Alle in der Nuko existierenden Benutzer
        /// </summary>
        public static Dictionary<string, NukoUserItem> AllNukoUser;


        #region Properties

        public static IApplicationData AppAccess
        {
            get;
            private set;
        }
        public static IUserData UserAccess
        {
            get;
            private set;
        }
        public static IPrinterData PrinterAccess
        {
            get;
            private set;
        }

        #endregion

        internal static void InitDataBase(WorkItem workItem)
        {
            // Keys compare without regard to case, so "ABC" and "abc" address the same entry.
            AllNukoUser = new Dictionary<string, NukoUserItem>(StringComparer.InvariantCultureIgnoreCase);

            // The dictionary is created first because LoadUserFromNuko works on it.
            LoadUserFromNuko();

            AppAccess = new ApplicationData(workItem);
            UserAccess = new UserData(workItem);
            PrinterAccess = new PrinterData(workItem);
        }

        /// <summary>
        /// Only empties AllNukoUser, and the empty catch swallows any exception from Clear.
        /// </summary>
        private static void LoadUserFromNuko()
        {
            try
            {
                AllNukoUser.Clear();
            }
            catch
            {
            }
        }
    }
}
