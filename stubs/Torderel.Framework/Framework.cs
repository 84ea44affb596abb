/*
 * Stand-in for the maker's application framework (not available here), written from the calls of
 * 002 ConvSQL and 005 LayoutDB admin tool; compiled into both programs as source. This file: the
 * application model (Application<T>, work items and their services, plug-in manager), the settings
 * from the program's .config (AppConfigProfile) and the diagnostics (Tracer, exceptions, Guard).
 * Settings read from <appSettings> (paths relative to the program folder):
 *   TraceFile              log file the Tracer appends to (besides System.Diagnostics.Trace)
 *   ExceptionReportFolder  folder ForceDefaultExceptionTraceAndSend writes its reports into
 *   ConfigDBFile           data file of the ConfigDB stand-in (see ConfigDB.cs)
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text;
using Torderel.Framework.ConfigurationModel;
using Torderel.Framework.Diagnostics;
using Torderel.Framework.Diagnostics.Exceptions;
using Torderel.Framework.PlugInModel;
using Torderel.Framework.ServiceModel;
using Torderel.Framework.WorkItemModel;

namespace Torderel.Framework.ConfigurationModel
{
    /// <summary>Settings from the appSettings of the program's .config file.</summary>
    public class AppConfigProfile
    {
        public virtual string Get(string name)
        {
            return ConfigurationManager.AppSettings[name];
        }

        /// <summary>A path setting, made absolute against the program folder; null if not set.</summary>
        public string GetPath(string name)
        {
            var value = Get(name);
            return string.IsNullOrEmpty(value) ? null : Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, value));
        }
    }
}

namespace Torderel.Framework.ApplicationModel
{
    public class ApplicationSetup
    {
        public string Name { get; set; }
    }

    /// <summary>Run creates the root work item, registers the framework services and calls Start.</summary>
    public abstract class Application<TWorkItem> where TWorkItem : WorkItem, new()
    {
        public AppConfigProfile ConfigurationProfile { get; set; }
        public ApplicationSetup Setup { get; } = new ApplicationSetup();
        public TWorkItem RootWorkItem { get; private set; }

        public void Run()
        {
            var profile = ConfigurationProfile ?? (ConfigurationProfile = new AppConfigProfile());
            Tracer.Configure(profile.GetPath("TraceFile"), profile.GetPath("ExceptionReportFolder"));
            RootWorkItem = new TWorkItem();
            var services = RootWorkItem.Services;
            services.Add(typeof(AppConfigProfile), profile);
            services.Add(typeof(Data.IConnectionManager), typeof(Data.ConnectionManager));
            services.Add(typeof(Data.ISqlAdmin), typeof(Data.SqlAdmin));
            services.Add(typeof(Environment.IEnvironmentManager), typeof(Environment.EnvironmentManager));
            services.Add(typeof(IPlugInManager), typeof(PlugInManager));
            services.Add(typeof(Torderel.ConfigDB.IConfigDBManager), typeof(Torderel.ConfigDB.ConfigDBManager));
            services.Add(typeof(Torderel.Network.INetwork), typeof(Torderel.Network.Network));
            Tracer.Information("Torderel.Framework", "Application {0} started", Setup.Name ?? GetType().Assembly.GetName().Name);
            Start();
        }

        protected abstract void Start();
    }
}

namespace Torderel.Framework.WorkItemModel
{
    public class WorkItem
    {
        public WorkItem()
        {
            Services = new ServiceCollection(this);
        }

        public WorkItem Parent { get; set; }
        public WorkItem RootWorkItem { get { return Parent == null ? this : Parent.RootWorkItem; } }
        public ServiceCollection Services { get; }
    }

    /// <summary>
    /// Services of a work item: an instance, or a type created on first use (a constructor taking
    /// the work item, marked [ServiceDependency], gets it). Unknown services are asked of the
    /// parent work item; at the root they are null.
    /// </summary>
    public class ServiceCollection
    {
        private readonly WorkItem owner;
        private readonly Dictionary<Type, object> services = new Dictionary<Type, object>();

        public ServiceCollection(WorkItem owner)
        {
            this.owner = owner;
        }

        public void Add(Type serviceType, object instanceOrType)
        {
            services[serviceType] = instanceOrType;
        }

        public T Get<T>()
        {
            return (T)Get(typeof(T));
        }

        public object Get(Type serviceType)
        {
            if (!services.TryGetValue(serviceType, out var service))
            {
                return owner.Parent?.Services.Get(serviceType);
            }
            if (service is Type type)
            {
                var ctor = type.GetConstructors().FirstOrDefault(c => c.GetParameters().Length == 1 && typeof(WorkItem).IsAssignableFrom(c.GetParameters()[0].ParameterType));
                service = ctor != null ? ctor.Invoke(new object[] { owner }) : Activator.CreateInstance(type);
                services[serviceType] = service;
            }
            return service;
        }
    }
}

namespace Torderel.Framework.PresentationModel
{
    public class UIWorkItem : WorkItem
    {
    }
}

namespace Torderel.Framework.ServiceModel
{
    [AttributeUsage(AttributeTargets.Parameter | AttributeTargets.Property)]
    public sealed class ServiceDependencyAttribute : Attribute
    {
    }
}

namespace Torderel.Framework.ServiceBus.Crosscut
{
    /// <summary>Base class of the results services hand back.</summary>
    public class Result
    {
    }
}

namespace Torderel.Framework.PlugInModel
{
    /// <summary>Marks a class of a plug-in package as the implementation of a service.</summary>
    [AttributeUsage(AttributeTargets.Class)]
    public sealed class ServiceAttribute : Attribute
    {
        public ServiceAttribute(Type serviceType)
        {
            ServiceType = serviceType;
        }

        public Type ServiceType { get; }
    }

    public interface IPlugInManager
    {
        void LoadPlugInPackage(string packageName);
        void ActivatePlugIns();
    }

    /// <summary>
    /// A package is an assembly "<name>.dll" in the program folder. A missing one is traced and
    /// skipped. Activating registers the [Service] classes of the loaded packages with the work item.
    /// </summary>
    public class PlugInManager : IPlugInManager
    {
        private readonly WorkItem workItem;
        private readonly List<System.Reflection.Assembly> packages = new List<System.Reflection.Assembly>();

        public PlugInManager([ServiceDependency] WorkItem workItem)
        {
            this.workItem = workItem;
        }

        public void LoadPlugInPackage(string packageName)
        {
            var file = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, packageName + ".dll");
            if (!File.Exists(file))
            {
                Tracer.Information("Torderel.Framework.PlugInModel", "Plug-in package {0} not found ({1})", packageName, file);
                return;
            }
            packages.Add(System.Reflection.Assembly.LoadFrom(file));
        }

        public void ActivatePlugIns()
        {
            foreach (var type in packages.SelectMany(p => p.GetTypes()))
            {
                foreach (ServiceAttribute attribute in type.GetCustomAttributes(typeof(ServiceAttribute), false))
                {
                    workItem.Services.Add(attribute.ServiceType, type);
                }
            }
        }
    }
}

namespace Torderel.Framework.Diagnostics
{
    /// <summary>Marks a parameter that must not be null.</summary>
    [AttributeUsage(AttributeTargets.Parameter | AttributeTargets.Property | AttributeTargets.Field | AttributeTargets.ReturnValue)]
    public sealed class NotNullAttribute : Attribute
    {
    }

    public static class Guard
    {
        public static void ArgumentNotNull(object argument, string name)
        {
            if (argument == null)
            {
                throw new ArgumentNullException(name);
            }
        }

        public static void ArgumentNotNullOrEmptyString(string argument, string name)
        {
            ArgumentNotNull(argument, name);
            if (argument.Length == 0)
            {
                throw new ArgumentException("The argument must not be empty.", name);
            }
        }
    }

    public enum ExceptionMessagePriority
    {
        Low,
        Normal,
        High
    }

    public class FrameworkException : Exception
    {
        public FrameworkException(string id, string message) : base(message)
        {
            Id = id;
        }

        public string Id { get; }
        public ExceptionMessagePriority Priority { get; set; } = ExceptionMessagePriority.Normal;
    }

    /// <summary>
    /// Writes to System.Diagnostics.Trace (and so to the log file of the TraceFile setting). Text is
    /// formatted only when arguments are given, since traced SQL may hold braces.
    /// </summary>
    public static class Tracer
    {
        private static string reportFolder;
        private static TraceListener logListener;

        internal static void Configure(string logFile, string exceptionReportFolder)
        {
            reportFolder = exceptionReportFolder;
            if (logFile != null && logListener == null)
            {
                Directory.CreateDirectory(Path.GetDirectoryName(logFile));
                logListener = new TextWriterTraceListener(logFile);
                Trace.Listeners.Add(logListener);
                Trace.AutoFlush = true;
            }
        }

        private static void Write(string level, string category, string message, object[] args)
        {
            var text = args != null && args.Length > 0 ? string.Format(message, args) : message;
            Trace.WriteLine(string.Format("{0:yyyy-MM-dd HH:mm:ss.fff} [{1}] {2}: {3}", DateTime.Now, level, category, text));
        }

        public static void Information(string category, string message, params object[] args)
        {
            Write("Information", category, message, args);
        }

        public static void Verbose(string category, string message, params object[] args)
        {
            Write("Verbose", category, message, args);
        }

        public static void Error(string category, string message, params object[] args)
        {
            Write("Error", category, message, args);
        }

        public static void ErrorException(string category, Exception exception)
        {
            Write("Error", category, exception.ToString(), null);
        }

        /// <summary>Traces entering the calling method now and leaving it when disposed.</summary>
        public static IDisposable TraceMethod(string category, object instance, params object[] args)
        {
            var method = new StackFrame(1).GetMethod();
            var name = (instance?.GetType() ?? method?.DeclaringType)?.Name + "." + method?.Name;
            Write("Verbose", category, "Enter " + name + "(" + string.Join(", ", args ?? new object[0]) + ")", null);
            return new MethodScope(() => Write("Verbose", category, "Leave " + name, null));
        }

        /// <summary>
        /// The maker's report service is not here: the report (id, message, data, application name)
        /// is traced and written as a text file into the ExceptionReportFolder setting's folder.
        /// </summary>
        public static void ForceDefaultExceptionTraceAndSend(ExceptionTraceAndSendInformation information)
        {
            var exception = information.Exception;
            var id = (exception as FrameworkException)?.Id ?? exception?.GetType().FullName;
            var report = new StringBuilder();
            report.AppendLine("Id: " + id);
            report.AppendLine("Application: " + information.ApplicationName);
            report.AppendLine("Trigger: " + information.Trigger);
            report.AppendLine("Machine: " + System.Environment.MachineName);
            report.AppendLine("Time: " + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
            report.AppendLine("Message: " + exception?.Message);
            if (exception != null)
            {
                foreach (System.Collections.DictionaryEntry entry in exception.Data)
                {
                    report.AppendLine("Data: " + entry.Key + " = " + entry.Value);
                }
                if (information.IncludeExpensiveInformation)
                {
                    report.AppendLine("Exception: " + exception);
                }
            }
            Write("Error", "Torderel.Framework.Diagnostics", report.ToString(), null);
            if (reportFolder == null)
            {
                return;
            }
            Directory.CreateDirectory(reportFolder);
            var file = string.Format("{0:yyyyMMdd-HHmmss-fff}_{1}.txt", DateTime.Now, string.Concat((id ?? "Exception").Select(c => char.IsLetterOrDigit(c) ? c : '_')));
            File.WriteAllText(Path.Combine(reportFolder, file), report.ToString());
        }

        private sealed class MethodScope : IDisposable
        {
            private Action leave;

            public MethodScope(Action leave)
            {
                this.leave = leave;
            }

            public void Dispose()
            {
                leave?.Invoke();
                leave = null;
            }
        }
    }
}

namespace Torderel.Framework.Diagnostics.Exceptions
{
    public enum TriggerForSendingExceptionInformation
    {
        User,
        Silent
    }

    public class ExceptionTraceAndSendInformation
    {
        public Exception Exception { get; set; }
        public bool IncludeInformationNotToBeSent { get; set; }
        public bool IncludeExpensiveInformation { get; set; }
        public bool AllowGuiOnSendError { get; set; }
        public WorkItem WorkItem { get; set; }
        public string ApplicationName { get; set; }
        public TriggerForSendingExceptionInformation Trigger { get; set; }
    }
}

namespace Torderel.Assembly
{
    // Only named in a using of 005 (UserViewer); the maker's assembly helpers it names are not called.
}
