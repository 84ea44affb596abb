/*
 * Adapters that put System.Net.Dns and Environment.MachineName behind the IDnsHost and
 * IIPHostEntry interfaces. OwnMachineChecker uses them to find this computer's name and addresses
 * and to resolve names taken from stored paths.
 */
using System.Net;

namespace TORDEREL.Druckservice.LayoutDBAdministration.Logik
{
    internal class OwnMachineIPHostEntry : IIPHostEntry
    {
        private readonly IPHostEntry m_Entry;

        public IPAddress[] AddressList
        {
            get { return m_Entry.AddressList; }
        }

        public string[] Aliases
        {
            get { return m_Entry.Aliases; }
        }

        public string HostName
        {
            get { return m_Entry.HostName; }
        }

        public OwnMachineIPHostEntry(IPHostEntry entry)
        {
            m_Entry = entry;
        }
    }

    internal class DnsHost : IDnsHost
    {
        public IIPHostEntry GetIPHostEntry(string hostOrAddress)
        {
            return new OwnMachineIPHostEntry(Dns.GetHostEntry(hostOrAddress));
        }

        public string GetIPHostEntryByAliasname(string aliasName)
        {

            // Exceptions from Dns.GetHostEntry, such as for an unknown name, are passed to the
            // caller; OwnMachineChecker catches them.
            IPHostEntry entry = Dns.GetHostEntry(aliasName);

            if (entry.AddressList.Length > 0)
            {
                // Only the first resolved address is returned, as text. When the list is empty,
                // the result is an empty string.
                return entry.AddressList[0].ToString();
            }

            return string.Empty;
        }

        public string GetHostName
        {
            // The local NetBIOS name, read without any DNS query.
            get { return System.Environment.MachineName; }
        }
    }
}
