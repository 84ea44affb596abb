/*
 * Base control whose derived controls raise info messages and clear them through events, leaving
 * display to subscribers; with no subscriber both calls do nothing.
 */
using System;
using System.Windows.Forms;

namespace TORDEREL.Druckservice.LayoutDBAdministration.UI
{
    internal class UserControlEx : UserControl
    {
        public event Action<InfoIcon, String> InfoShown;
        public event Action InfoDeleted;

        public void WriteUserInfo(String text, InfoIcon icon = InfoIcon.Info)
        {
            if(InfoShown != null)
            {
                InfoShown(icon, text);
            }
        }

        public void DeleteInfo()
        {
            if (InfoDeleted != null)
            {
                InfoDeleted();
            }
        }
    }
}
