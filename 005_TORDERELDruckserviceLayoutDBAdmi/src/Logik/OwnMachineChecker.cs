/*
 * Decides whether a machine name taken from a stored path refers to the computer running the tool.
 * The checks run in order: "localhost", then this machine's own name (ignoring case), then an IP
 * literal compared against this host's addresses. Any other name is resolved through DNS, and the
 * check is repeated once on the first address found. The host entry for this machine is resolved
 * on first use and kept in a static field for all later calls.
 */
using System;
using System.Net;

namespace TORDEREL.Druckservice.LayoutDBAdministration.Logik
{
    internal static class OwnMachineChecker
    {
        private static readonly IDnsHost m_OwnMachineHost = new DnsHost();

        /// <summary>
        /// Filled lazily by the first call that gets past the two name comparisons, and never
        /// refreshed afterwards.
        /// </summary>
        private static IIPHostEntry ipHostEntry;

        public static bool IsOwnMachine(string name2Check)
        {
            return IsOwnMachineInternal(name2Check, true);
        }

        private static bool IsOwnMachineInternal(string name2Check, bool useAliasName)
        {
            string myMachineName = m_OwnMachineHost.GetHostName;

            if (string.IsNullOrWhiteSpace(myMachineName))
            {
                return false; // hmm, komischer Rechner
            }

            Predicate<string> nameCompare = nameToCompare => string.Compare(name2Check, nameToCompare, StringComparison.OrdinalIgnoreCase) == 0;

            if (nameCompare("localhost"))
            {
                return true;
            }

            if (nameCompare(myMachineName))
            {
                return true;
            }

            if (ipHostEntry == null)
            {
                ipHostEntry = m_OwnMachineHost.GetIPHostEntry(myMachineName);
            }

            IPAddress ipAdressToCompare;

            if (IPAddress.TryParse(name2Check, out ipAdressToCompare))
            {
                foreach (IPAddress myIPAdress in ipHostEntry.AddressList)
                {
                    if (myIPAdress.Equals(ipAdressToCompare))
                    {
                        return true; // die IP-Adresse ist hier bei mir angemeldet
                    }
                }
            }
            else if (useAliasName)
            {
                bool isOwnMachineByAlias = false;

                try
                {
                    isOwnMachineByAlias = IsOwnMachineInternal(m_OwnMachineHost.GetIPHostEntryByAliasname(name2Check), false);
                }
                catch (Exception)
                {
                }

                return isOwnMachineByAlias;
            }

            return false;
        }

        /// <summary>
        /// Skips the DNS lookup, so only "localhost", the exact machine name or one of the
        /// machine's own IP literals count.
        /// </summary>
        public static bool IsOwnMachineWithoutAlias(string name2Check)
        {
            return IsOwnMachineInternal(name2Check, false);
        }
    }
}
