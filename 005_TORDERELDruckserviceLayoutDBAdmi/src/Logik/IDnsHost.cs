using System.Net;

namespace TORDEREL.Druckservice.LayoutDBAdministration.Logik
{
    /// <summary>
    /// Represents the Host of Pc
    /// </summary>
    public interface IDnsHost
    {
        /// <summary>
        /// Returns the local computer's host name.
        /// </summary>
        string GetHostName { get; }

        /// <summary> 
        /// Gets the Internet Protocol (IP) addresses for the Host on that machine.
        /// </summary> 
        IIPHostEntry GetIPHostEntry(string hostOrAddress);

        /// <summary> 
        /// Gets the Internet Protocol (IP) addresses for the Host on that machine.
        /// </summary> 
        string GetIPHostEntryByAliasname(string aliasName);
    }

    /// <summary>
    /// Wrapper for the Fassade for System.Net.Dns
    /// IPHostEntry
    /// </summary>
    public interface IIPHostEntry
    {
        /// <summary>
        /// Gets a list of IP addresses associated with a host.
        /// </summary>
        IPAddress[] AddressList { get; }

        /// <summary>
        /// Gets the alias names associated with the IP address that 
        /// correspond to the IP addresses in the AddressList property.
        /// </summary>
        string[] Aliases { get; }

        /// <summary>
        /// Gets the DNS name of the local computer.
        /// </summary>
        string HostName { get; }
    }
}
