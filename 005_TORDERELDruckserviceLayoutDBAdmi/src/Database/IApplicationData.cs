/*
 * DataBase.InitDataBase stores an ApplicationData as DataBase.AppAccess, and DbItemApplication's
 * Save and Delete call its SaveItem and DeleteItem.
 */
using System.Collections.Generic;

namespace TORDEREL.Druckservice.LayoutDBAdministration.Database
{
    internal interface IApplicationData
    {
        List<DbItemApplication> GetAllItems();

        void SaveItem(DbItemApplication item);
        
        void DeleteItem(DbItemApplication item);

        void Copy(DbItemApplication source, DbItemApplication destination);

        void RenameServernames(string oldServername, string newServername);
    }
}
