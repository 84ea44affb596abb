/*
 * Held in DataBase.UserAccess; DbItemUser's Save, Delete and CopyTo call SaveItem, DeleteItem and
 * Copy.
 */
using System.Collections.Generic;

namespace TORDEREL.Druckservice.LayoutDBAdministration.Database
{
    internal interface IUserData
    {
        List<DbItemUser> GetAllUser();

        void SaveItem(DbItemUser item);

        void DeleteItem(DbItemUser item);

        void Copy(DbItemUser source, DbItemUser destination);
    }
}
