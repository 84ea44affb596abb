/*
 * Wraps a printer that is either backed by a database row or only holds a name. Items backed by a
 * row read and write the name through it and can save or delete it. Name-only items just return
 * the stored name.
 */
using System;
using System.Collections.Generic;

using TORDEREL.Druckservice.LayoutDBAdministration.Database;

namespace TORDEREL.Druckservice.LayoutDBAdministration.Logik
{
    class PrinterItem
    {
        private readonly DbItemPrinter printerData = null;
        private readonly String name = null;

        /// <summary>
        /// Creates one item per printer row the database returns, in that order.
        /// </summary>
        public static List<PrinterItem> LoadAllFromDataBase()
        {
            List<PrinterItem> printers = new List<PrinterItem>();

            foreach (var printer in DataBase.PrinterAccess.GetAllPrinters())
            {
                printers.Add(new PrinterItem(printer));
            }

            return printers;
        }

        public static List<PrinterItem> LoadAllFromSystem()
        {
            List<PrinterItem> printers = new List<PrinterItem>();

            return printers;
        }
        
        /// <summary>
        /// A null row is rejected at once, so instances from this constructor always have a row.
        /// </summary>
        public PrinterItem(DbItemPrinter printer)
        {
            if(printer == null)
            {
                throw new InvalidOperationException("Instanziieren des Objektes nicht ohne DbItemPrinter möglich!");
            }
            printerData = printer;
        }

        public PrinterItem(String name)
        {
            this.name = name;
        }

        public String PrinterName
        {
            get
            {
                if (printerData == null)
                {
                    return name;
                }
                return printerData.PrinterName;
            }

            // Name-only items have no row, so the new value is dropped for them.
            set
            {
                if (printerData != null)
                {
                    printerData.PrinterName = value;
                }
            }
        }

        public void Save()
        {            
            printerData.Save();
        }

        public void Delete()
        {
            printerData.Delete();
        }
    }
}
