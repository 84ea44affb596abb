/*
 * Models rows of the layout database (registered applications, printers and users) as items that
 * carry an integer key and save or delete themselves through the static accessors on DataBase. Key
 * 0 is what the constructors without a key pass in and what Delete leaves behind.
 * DataBase.InitDataBase assigns those accessors, so it has to run before any Save, Delete or
 * CopyTo; otherwise the accessor is null.
 */
using System;

namespace TORDEREL.Druckservice.LayoutDBAdministration.Database
{
    internal abstract class DbItemBase
    {
        #region properties

        /// <summary>
        /// The setter is protected, so only this hierarchy changes the key; in the shown code that
        /// happens in the constructors and in Delete.
        /// </summary>
        public int Key { get; protected set; }

        #endregion

        #region methods

        protected DbItemBase(int key)
        {
            Key = key;
        }

        public abstract void Save();

        public abstract void Delete();

        #endregion
    }

    internal class DbItemApplication : DbItemBase
    {
        #region properties

        public string DpId { get; set; }

        public string DataPath { get; set; }

        public string CompId { get; set; }

        public int InternalIndex { get; set; }

        public string MachineName { get; set; }

        public DateTime? InsertDate { get; set; }

        public DateTime? LastUsed { get; set; }

        #endregion

        #region methods

        public DbItemApplication(
            int key, string dpid, string datapath, string component, 
            int index, string machine, DateTime? insertDate, DateTime? lastUsed)
            : base(key)
        {
            DpId = dpid;
            DataPath = datapath;
            CompId = component;
            InternalIndex = index;
            MachineName = machine;
            InsertDate = insertDate;
            LastUsed = lastUsed;
        }

        /// <summary>
        /// This overload has no key and chains to the full constructor with key 0.
        /// </summary>
        public DbItemApplication(
            string dpid, string datapath, string component, int index, string machine, DateTime? insertDate, DateTime? lastUsed)
            : this(0, dpid, datapath, component, index, machine, insertDate, lastUsed)
        {
        }

        public override void Save()
        {
            DataBase.AppAccess.SaveItem(this);
        }

        public override void Delete()
        {
            DataBase.AppAccess.DeleteItem(this);
            // The key is reset only after DeleteItem returns, so if DeleteItem throws, the item
            // keeps its key.
            Key = 0;
        }


        #endregion
    }

    internal class DbItemPrinter : DbItemBase
    {
        #region properties

        public string PrinterName { get; set; }

        #endregion

        #region methods

        public DbItemPrinter(int key, string printerName)
            : base(key)
        {
            PrinterName = printerName;
        }

        /// <summary>
        /// Chains to the main constructor with key 0.
        /// </summary>
        public DbItemPrinter( string printerName)
            : this(0, printerName)
        {
        }

        public override void Save()
        {
            DataBase.PrinterAccess.SaveItem(this);
        }

        public override void Delete()
        {
            DataBase.PrinterAccess.DeleteItem(this);
            Key = 0;
        }

        #endregion
    }

    internal class DbItemUser : DbItemBase
    {
        #region properties

        public string UserName { get; set; }

        #endregion
        #region methods

        public DbItemUser(int key, string userName)
            : base(key)
        {
            UserName = userName;
        }

        /// <summary>
        /// Chains to the main constructor with key 0.
        /// </summary>
        public DbItemUser(string userName)
            : this(0, userName)
        {
        }

        public override void Save()
        {
            DataBase.UserAccess.SaveItem(this);
        }

        public override void Delete()
        {
            DataBase.UserAccess.DeleteItem(this);
            Key = 0;
        }

        public void CopyTo(DbItemUser target)
        {
            // Passes this item as the source and target as the destination to IUserData.Copy.
            DataBase.UserAccess.Copy(this, target);
        }

        #endregion
    }
}
