/*
 * UserItem wraps one stored user row and links it by user name to an entry of
 * DataBase.AllNukoUser; that link decides Type, Name and Vorname. LoadAllFromDataBase builds one
 * wrapper for each row that UserAccess returns. EnumExtension reads the text of a
 * DescriptionAttribute from an enum value.
 */
using System;
using TORDEREL.Druckservice.LayoutDBAdministration.Database;
using System.Collections.Generic;
using System.Reflection;
using System.ComponentModel;
using System.Windows.Forms;

namespace TORDEREL.Druckservice.LayoutDBAdministration.Logik
{
    internal class UserItem
    {
        private readonly DbItemUser ldbUserItem;

        /// <summary>
        /// Returns an empty list when the database has no user rows.
        /// </summary>
        public static List<UserItem> LoadAllFromDataBase()
        {
            List<UserItem> result = new List<UserItem>();

            List<DbItemUser> dbItems = DataBase.UserAccess.GetAllUser();

            foreach (DbItemUser item in dbItems)
            {
                result.Add(new UserItem(item));
            }

            return result;
        }

        public UserItem(DbItemUser ldbUserItem)
        {
            if (ldbUserItem == null)
            {
                throw new InvalidOperationException("Instanziieren des Objektes nicht ohne DbUserItem möglich!");
            }

            this.ldbUserItem = ldbUserItem;
            // The link is set here and again whenever UserName changes, so it follows the name;
            // entries added to AllNukoUser later are not picked up.
            SetNukoUser();
        }

        public int Key
        {
            get
            {
                return ldbUserItem.Key;
            }
        }

        public string UserName
        {
            get
            {
                return ldbUserItem.UserName;
            }
            set
            {
                ldbUserItem.UserName = value;
                SetNukoUser();
            }
        }

        private void SetNukoUser()
        {
            NukoUserItem nuko;

            // TryGetValue leaves nuko null when the name is not a key, and that null is what marks
            // a WindowsUser.
            DataBase.AllNukoUser.TryGetValue(UserName, out nuko);

            NukoData = nuko;
        }

        /// <summary>
        /// Key 1 is always KanzleiUser, whatever the link says; any other key gives WindowsUser
        /// without a link and NukoUser with one.
        /// </summary>
        public UserType Type
        {
            get
            {
                if (Key == 1)
                {
                    return UserType.KanzleiUser;
                }
                if (NukoData == null)
                {
                    return UserType.WindowsUser;
                }

                return UserType.NukoUser;
            }
        }

        public NukoUserItem NukoData
        {
            get;
            private set;
        }

        public string Name
        {
            get
            {
                // "-" is shown for users without a linked entry; the same applies to Vorname.
                return NukoData == null ? "-" : NukoData.Name;
            }
        }

        public string Vorname
        {
            get
            {
                return NukoData == null ? "-" : NukoData.Vorname;
            }
        }

        public void Save()
        {
            ldbUserItem.Save();
        }

        public void CopyTo(UserItem target)
        {
            ldbUserItem.CopyTo(target.ldbUserItem);
        }

        public void Delete()
        {
            ldbUserItem.Delete();
        }
    }

    internal static class EnumExtension
    {

        /// <summary>
        /// Returns null when the value is not a named member (for example a number cast to the
        /// enum) or when the member has no DescriptionAttribute.
        /// </summary>
        public static string GetDescription(this Enum value)
        {
            Type type = value.GetType();
            string name = Enum.GetName(type, value);

            if (name != null)
            {
                FieldInfo field = type.GetField(name);

                if (field != null)
                {
                    DescriptionAttribute attr =
                        Attribute.GetCustomAttribute(field,
                            typeof(DescriptionAttribute)) as DescriptionAttribute;

                    if (attr != null)
                    {
                        return attr.Description;
                    }
                }
            }

            return null;
        }
    }
}
