/*
 * Held in DataBase.PrinterAccess; DbItemPrinter's Save and Delete call its SaveItem and
 * DeleteItem.
 */
using System.Collections.Generic;

namespace TORDEREL.Druckservice.LayoutDBAdministration.Database
{
    internal interface IPrinterData
    {
        List<DbItemPrinter> GetAllPrinters();

        void SaveItem(DbItemPrinter item);

        void DeleteItem(DbItemPrinter item);

        void RenameServernames(string oldServername, string newServername);
    }
}
