/*
 * Stand-in for the maker's framework (continued, see Framework.cs): data access (connection manager,
 * SQL admin), environment, resource data, Torderel.ConfigDB and Torderel.Network. The connections
 * it hands out are the SqlConnection stand-ins of stubs/SqlServer (SQLite database files).
 *
 * The ConfigDB is one XML file (setting ConfigDBFile), read with XDocument:
 *   <ConfigDB>
 *     <Component Id="B0000014" ProgPath="dir" ProductName="..." ProductVersion="1.0"
 *                Available="true" Installed="true">
 *       <Directory Id="{guid}" Index="1" Category="Data" Path="dir" Active="true"/>
 *       <AppSection Machine="Local"><Entry Name="DB_IsNoSQL" Value="1"/></AppSection>
 *     </Component>
 *     <Server Name="SRV01" Visible="true"/>
 *     <CentralConfiguration><Machine Name="PC01" Role="Workstation"/></CentralConfiguration>
 *   </ConfigDB>
 * Available/Installed/Visible/Active default to true. A Directory without Id has no id (reading
 * it throws ConfigException KD03307). Relative ProgPath/Path values are relative to the data
 * file's folder; \\server\share paths stay as they are. Without a CentralConfiguration element no
 * central configuration server is configured.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using Torderel.ConfigDB.CentralConfiguration;
using Torderel.ConfigDB.Intern;
using Torderel.Framework.ConfigurationModel;
using Torderel.Framework.Diagnostics;
using Torderel.Framework.Environment;
using Torderel.Framework.ServiceModel;
using Torderel.Framework.WorkItemModel;

namespace Torderel.Framework.Data
{
    public enum DatabaseDefinition
    {
        /// <summary>The database file named by DatabasePathName.</summary>
        DARWIN_UPDATE,
        /// <summary>DatabaseFileName in the component's active data path of DataCategory.</summary>
        ByComponentAndDataPath
    }

    public class ConnectionConfiguration
    {
        public string DatabaseUserName { get; set; }
        public string ApplicationName { get; set; }
        public bool UseConserve { get; set; }
        public DatabaseDefinition DatabaseIsDefinedBy { get; set; }
        public string DatabasePathName { get; set; }
        public string ComponentId { get; set; }
        public string DataCategory { get; set; }
        public string DatabaseFileName { get; set; }
        /// <summary>Set by the connection manager when the connection is added.</summary>
        public string Key { get; set; }
    }

    public interface ITorderelSqlConnection
    {
        SqlConnection Connection { get; }
    }

    public interface IConnectionManager
    {
        T AddAndGetConnection<T>(ConnectionConfiguration configuration) where T : class;
        ITorderelSqlConnection Get(string key);
    }

    public interface ISqlAdmin
    {
        bool ExistDatabase(string databasePathName, bool checkAttached);
    }

    internal sealed class TorderelSqlConnection : ITorderelSqlConnection
    {
        public SqlConnection Connection { get; set; }
    }

    /// <summary>Hands out one closed SqlConnection per database file and user.</summary>
    public class ConnectionManager : IConnectionManager
    {
        private readonly WorkItem workItem;
        private readonly Dictionary<string, TorderelSqlConnection> connections = new Dictionary<string, TorderelSqlConnection>();

        public ConnectionManager([ServiceDependency] WorkItem workItem)
        {
            this.workItem = workItem;
        }

        public T AddAndGetConnection<T>(ConnectionConfiguration configuration) where T : class
        {
            string file;
            if (configuration.DatabaseIsDefinedBy == DatabaseDefinition.DARWIN_UPDATE)
            {
                file = configuration.DatabasePathName;
            }
            else
            {
                var component = workItem.RootWorkItem.Services.Get<IEnvironmentManager>().GetComponent(configuration.ComponentId);
                file = Path.Combine(component.GetActiveDataPath(configuration.DataCategory), configuration.DatabaseFileName);
            }
            file = Path.GetFullPath(LocalPaths.Local(file));
            configuration.Key = configuration.ApplicationName + "|" + configuration.DatabaseUserName + "|" + file;
            if (!connections.TryGetValue(configuration.Key, out var connection))
            {
                connection = new TorderelSqlConnection
                {
                    Connection = new SqlConnection("AttachDbFilename=" + file + ";User ID=" + configuration.DatabaseUserName + ";Application Name=" + configuration.ApplicationName)
                };
                connections.Add(configuration.Key, connection);
            }
            return connection.Connection as T;
        }

        public ITorderelSqlConnection Get(string key)
        {
            return key != null && connections.TryGetValue(key, out var connection) ? connection : null;
        }
    }

    public class SqlAdmin : ISqlAdmin
    {
        public bool ExistDatabase(string databasePathName, bool checkAttached)
        {
            return File.Exists(LocalPaths.Local(databasePathName));
        }
    }

    internal static class LocalPaths
    {
        /// <summary>Windows separators in a local path become this system's.</summary>
        public static string Local(string path)
        {
            return path == null || Path.DirectorySeparatorChar == '\\' || path.StartsWith(@"\\") ? path : path.Replace('\\', Path.DirectorySeparatorChar);
        }
    }
}

namespace Torderel.Framework.Environment
{
    public interface IComponent
    {
        string CompVersion { get; }
        string GetActiveDataPath(string dataCategory);
    }

    public interface IEnvironmentManager
    {
        IComponent GetComponent(string componentId);
    }

    /// <summary>The installed components as the ConfigDB describes them.</summary>
    public class EnvironmentManager : IEnvironmentManager
    {
        private readonly WorkItem workItem;

        public EnvironmentManager([ServiceDependency] WorkItem workItem)
        {
            this.workItem = workItem;
        }

        public IComponent GetComponent(string componentId)
        {
            return (Torderel.ConfigDB.ConfigComponent)workItem.RootWorkItem.Services.Get<Torderel.ConfigDB.IConfigDBManager>().ConfigDB.GetComponent(componentId);
        }
    }
}

namespace Torderel.Framework.ResourceDataModel
{
    public enum DimitraErrorCode
    {
        Ok,
        CancelByUser,
        DatapathLocked,
        Error,
        NotStarted
    }

    /// <summary>The maker's database transformation service; no part here provides it.</summary>
    public interface IDimitra
    {
        string Caption { set; }
        string InfoText { set; }
        string TorderelComponentId { set; }
        string CompareVersion { set; }
        string DataCategory { set; }
        string ConditionString { set; }
        string DatapathName { set; }
        bool UseVC9Runtime { set; }
        DimitraErrorCode Execute();
    }

    public class ResourceDataException : Exception
    {
        public ResourceDataException(string message) : base(message)
        {
        }
    }
}

namespace Torderel.Network
{
    public class NetServer
    {
        public string ServerName { get; set; }
    }

    public interface INetwork
    {
        bool IsNetPath(string path);
        NetServer GetServerFromNetPath(string path, bool resolve);
    }

    /// <summary>UNC paths: \\server\share\...</summary>
    public class Network : INetwork
    {
        public bool IsNetPath(string path)
        {
            return path != null && (path.StartsWith(@"\\") || path.StartsWith("//"));
        }

        public NetServer GetServerFromNetPath(string path, bool resolve)
        {
            if (!IsNetPath(path))
            {
                throw new ArgumentException("Not a network path: " + path, nameof(path));
            }
            return new NetServer { ServerName = path.Substring(2).Split('\\', '/')[0] };
        }
    }
}

namespace Torderel.ConfigDB.Intern
{
    public enum ExecCommandId
    {
        ccClearAllRuntimeStorages
    }

    public interface IConfigDBIntern
    {
        void ExecCommand(string target, ExecCommandId command, ref string parameter, ref string result, ref string error);
    }
}

namespace Torderel.ConfigDB.CentralConfiguration
{
    public enum ConfigInventoryMachineRole
    {
        All,
        Server,
        Workstation
    }

    public interface IConfigInventoryMachine
    {
        string MachineName { get; }
    }

    public interface IConfigInventory
    {
        IList<IConfigInventoryMachine> GetMachines(ConfigInventoryMachineRole role);
    }

    public interface IConfigCentralConfiguration
    {
        IConfigInventory Inventory { get; }
    }
}

namespace Torderel.ConfigDB
{
    public enum ConfigKeySection
    {
        Local
    }

    public enum CdbInfoFallback
    {
        None = 0,
        /// <summary>Read the id from the cdbinfo.ini (ID=) in the directory.</summary>
        CdbInfo = 1
    }

    public interface IConfigException
    {
        string Id { get; }
    }

    public class ConfigException : Exception, IConfigException
    {
        public ConfigException(string id, string message) : base(message)
        {
            Id = id;
        }

        public string Id { get; }
    }

    public interface IConfigEntry
    {
        string Value { get; }
    }

    public interface IConfigKey
    {
        bool ExistsEntry(string name);
        IConfigEntry GetEntry(string name);
    }

    public interface IConfigComponent
    {
        string ProgPath { get; }
        string ProductName { get; }
        string ProductVersion { get; }
        bool IsAvailable();
        bool IsSuccessfullyInstalled();
    }

    public interface IConfigProduct
    {
        IConfigKey GetAppSectionMachine(ConfigKeySection section);
    }

    public interface IConfigAvailableDirectory
    {
        int InternalIndex { get; }
        string PathDnc { get; }
        string Id { get; }
        string GetId(CdbInfoFallback fallback);
    }

    public interface IConfigServerDB
    {
        bool Visible { get; }
    }

    public interface IConfigDB
    {
        IConfigComponent GetComponent(string componentId);
        IConfigAvailableDirectory GetAvailableDirectory(string dataPathId);
        IConfigAvailableDirectory GetAvailableDirectory(string path, string componentId, string dataCategory);
        IConfigServerDB GetServerDB(string serverName);
        bool IsCentralConfigurationServerConfigured { get; }
        IConfigCentralConfiguration GetCentralConfiguration();
    }

    public interface IConfigDBManager
    {
        IConfigDB ConfigDB { get; }
        IConfigDBIntern ConfigDBIntern { get; }
    }

    /// <summary>The ConfigDB read from the XML file of the ConfigDBFile setting (format at the top).</summary>
    public class ConfigDBManager : IConfigDBManager, IConfigDB, IConfigDBIntern, IConfigCentralConfiguration, IConfigInventory
    {
        private readonly string file;
        private XElement root;

        public ConfigDBManager([ServiceDependency] WorkItem workItem)
        {
            file = (workItem.RootWorkItem.Services.Get<AppConfigProfile>() ?? new AppConfigProfile()).GetPath("ConfigDBFile");
        }

        public IConfigDB ConfigDB { get { return this; } }
        public IConfigDBIntern ConfigDBIntern { get { return this; } }
        public IConfigInventory Inventory { get { return this; } }

        private XElement Root
        {
            get
            {
                if (root == null)
                {
                    if (file == null || !File.Exists(file))
                    {
                        throw new ConfigException("KD00001", "ConfigDB file not found: " + file);
                    }
                    root = XDocument.Load(file).Root;
                }
                return root;
            }
        }

        internal static bool Flag(XElement element, string name)
        {
            return !"false".Equals((string)element.Attribute(name) ?? "true", StringComparison.OrdinalIgnoreCase) && (string)element.Attribute(name) != "0";
        }

        internal string PathOf(XElement element, string name)
        {
            var path = (string)element.Attribute(name);
            return path == null || path.StartsWith(@"\\") || Path.IsPathRooted(path) ? path : Path.GetFullPath(Path.Combine(Path.GetDirectoryName(file), path));
        }

        public IConfigComponent GetComponent(string componentId)
        {
            var element = Root.Elements("Component").FirstOrDefault(c => string.Equals((string)c.Attribute("Id"), componentId, StringComparison.OrdinalIgnoreCase));
            return element == null ? null : new ConfigComponent(this, element);
        }

        private IConfigAvailableDirectory FindDirectory(Func<XElement, bool> match)
        {
            var element = Root.Elements("Component").Elements("Directory").FirstOrDefault(match);
            return element == null ? null : new ConfigAvailableDirectory(this, element);
        }

        public IConfigAvailableDirectory GetAvailableDirectory(string dataPathId)
        {
            return Guid.TryParse(dataPathId, out var id) ? FindDirectory(d => Guid.TryParse((string)d.Attribute("Id"), out var other) && other == id) : null;
        }

        public IConfigAvailableDirectory GetAvailableDirectory(string path, string componentId, string dataCategory)
        {
            return FindDirectory(d => string.Equals(PathOf(d, "Path"), path, StringComparison.OrdinalIgnoreCase)
                && string.Equals((string)d.Parent.Attribute("Id"), componentId, StringComparison.OrdinalIgnoreCase)
                && string.Equals((string)d.Attribute("Category"), dataCategory, StringComparison.OrdinalIgnoreCase));
        }

        public IConfigServerDB GetServerDB(string serverName)
        {
            var element = Root.Elements("Server").FirstOrDefault(s => string.Equals((string)s.Attribute("Name"), serverName, StringComparison.OrdinalIgnoreCase));
            return element == null ? null : new ConfigServerDB { Visible = Flag(element, "Visible") };
        }

        public bool IsCentralConfigurationServerConfigured { get { return Root.Element("CentralConfiguration") != null; } }

        public IConfigCentralConfiguration GetCentralConfiguration()
        {
            return IsCentralConfigurationServerConfigured ? this : null;
        }

        public IList<IConfigInventoryMachine> GetMachines(ConfigInventoryMachineRole role)
        {
            return Root.Element("CentralConfiguration").Elements("Machine")
                .Where(m => role == ConfigInventoryMachineRole.All || string.Equals((string)m.Attribute("Role"), role.ToString(), StringComparison.OrdinalIgnoreCase))
                .Select(m => (IConfigInventoryMachine)new ConfigInventoryMachine { MachineName = (string)m.Attribute("Name") }).ToList();
        }

        /// <summary>ccClearAllRuntimeStorages: the file is read again on the next access.</summary>
        public void ExecCommand(string target, ExecCommandId command, ref string parameter, ref string result, ref string error)
        {
            root = null;
        }

        private sealed class ConfigServerDB : IConfigServerDB
        {
            public bool Visible { get; set; }
        }

        private sealed class ConfigInventoryMachine : IConfigInventoryMachine
        {
            public string MachineName { get; set; }
        }
    }

    internal sealed class ConfigComponent : IConfigComponent, IConfigProduct, IComponent
    {
        private readonly ConfigDBManager db;
        private readonly XElement element;

        public ConfigComponent(ConfigDBManager db, XElement element)
        {
            this.db = db;
            this.element = element;
        }

        public string ProgPath { get { return db.PathOf(element, "ProgPath"); } }
        public string ProductName { get { return (string)element.Attribute("ProductName"); } }
        public string ProductVersion { get { return (string)element.Attribute("ProductVersion"); } }
        public string CompVersion { get { return ProductVersion; } }
        public bool IsAvailable() { return ConfigDBManager.Flag(element, "Available"); }
        public bool IsSuccessfullyInstalled() { return ConfigDBManager.Flag(element, "Installed"); }

        public string GetActiveDataPath(string dataCategory)
        {
            var directory = element.Elements("Directory").FirstOrDefault(d => string.Equals((string)d.Attribute("Category"), dataCategory, StringComparison.OrdinalIgnoreCase) && ConfigDBManager.Flag(d, "Active"));
            if (directory == null)
            {
                throw new ConfigException("KD00002", "No active data path of category " + dataCategory + " for component " + element.Attribute("Id"));
            }
            return db.PathOf(directory, "Path");
        }

        public IConfigKey GetAppSectionMachine(ConfigKeySection section)
        {
            return new ConfigKey(element.Elements("AppSection").FirstOrDefault(s => string.Equals((string)s.Attribute("Machine"), section.ToString(), StringComparison.OrdinalIgnoreCase)));
        }

        private sealed class ConfigKey : IConfigKey, IConfigEntry
        {
            private readonly XElement section;

            public ConfigKey(XElement section)
            {
                this.section = section;
            }

            public string Value { get; private set; }

            private XElement Find(string name)
            {
                return section?.Elements("Entry").FirstOrDefault(e => string.Equals((string)e.Attribute("Name"), name, StringComparison.OrdinalIgnoreCase));
            }

            public bool ExistsEntry(string name) { return Find(name) != null; }

            public IConfigEntry GetEntry(string name)
            {
                var entry = Find(name) ?? throw new ConfigException("KD00003", "Entry not found: " + name);
                return new ConfigKey(section) { Value = (string)entry.Attribute("Value") };
            }
        }
    }

    internal sealed class ConfigAvailableDirectory : IConfigAvailableDirectory
    {
        private readonly ConfigDBManager db;
        private readonly XElement element;

        public ConfigAvailableDirectory(ConfigDBManager db, XElement element)
        {
            this.db = db;
            this.element = element;
        }

        public int InternalIndex { get { return (int?)element.Attribute("Index") ?? 0; } }
        public string PathDnc { get { return db.PathOf(element, "Path"); } }
        public string Id { get { return GetId(CdbInfoFallback.None); } }

        public string GetId(CdbInfoFallback fallback)
        {
            var id = (string)element.Attribute("Id");
            if (id == null && fallback == CdbInfoFallback.CdbInfo)
            {
                var ini = Path.Combine(Torderel.Framework.Data.LocalPaths.Local(PathDnc), "cdbinfo.ini");
                id = File.Exists(ini) ? File.ReadAllLines(ini).Where(l => l.StartsWith("ID=", StringComparison.OrdinalIgnoreCase)).Select(l => l.Substring(3).Trim()).FirstOrDefault() : null;
            }
            return id ?? throw new ConfigException("KD03307", "The data path has no id: " + PathDnc);
        }
    }
}
