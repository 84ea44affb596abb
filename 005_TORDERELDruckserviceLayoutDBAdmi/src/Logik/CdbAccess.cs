/*
 * Holds the configuration database interfaces and the network service taken from a work item,
 * shared through the static Instance that Init must set first. It offers helpers for path checks,
 * server lookups, reachability pings and clearing the configuration runtime storages.
 */
using System;
using System.Net.NetworkInformation;

using Torderel.ConfigDB;
using Torderel.ConfigDB.Intern;
using Torderel.Framework.Diagnostics;
using Torderel.Framework.WorkItemModel;
using Torderel.Network;

using TORDEREL.Druckservice.LayoutDBAdministration.UI;

namespace TORDEREL.Druckservice.LayoutDBAdministration.Logik
{
    internal class CdbAccess
    {
        public static CdbAccess Instance { get; private set; }
        public IConfigDB ConfigDB { get; private set; }
        public IConfigDBIntern CdbIntern { get; private set; }
        private INetwork Network { get; set; }

        public static void Init(WorkItem workItem)
        {
            IConfigDBManager manager = workItem.Services.Get<IConfigDBManager>();
            INetwork network = workItem.Services.Get<INetwork>();

            Instance = new CdbAccess(manager, network);
        }

        public CdbAccess(IConfigDBManager configDbManager, INetwork network)
        {
            ConfigDB = configDbManager.ConfigDB;
            CdbIntern = configDbManager.ConfigDBIntern;
            Network = network;
        }

        /// <summary>
        /// Any exception from the network service yields false, so a path that cannot be checked
        /// counts as not a network path.
        /// </summary>
        public bool IsNetPath(String path)
        {
            try
            {
                return Network.IsNetPath(path);
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Unlike IsNetPath, exceptions from the network service are not caught and reach the
        /// caller.
        /// </summary>
        public String GetServerFrom(String path)
        {
            return Network.GetServerFromNetPath(path, false).ServerName;
        }

        /// <summary>
        /// Sends one ping with a 1000 ms timeout; a null reply, any status other than Success or
        /// any exception gives false.
        /// </summary>
        public Boolean PingCheck(String host)
        {
            try
            {
                using (var ping = new Ping())
                {
                    var pingReply = ping.Send(host, 1000);
                    if (pingReply != null && pingReply.Status == IPStatus.Success)
                    {
                        return true;
                    }
                }
            }
            catch
            { }
            return false;
        }

        /// <summary>
        /// Runs the clear command with empty arguments and discards the returned and error texts;
        /// every repairer calls this after changing an item.
        /// </summary>
        public void ClearAllRuntimeStorages()
        {
            String emptyParameter = "";
            ExecCommandId clearCommand = ExecCommandId.ccClearAllRuntimeStorages;
            String returnFromCommand = "";
            String errorFromCommand = "";
            CdbIntern.ExecCommand("", clearCommand, ref emptyParameter, ref returnFromCommand, ref errorFromCommand);
        }
    }
}
