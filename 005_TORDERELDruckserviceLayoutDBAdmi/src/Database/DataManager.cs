/*
 * Finds the layout database of the component named by ComponentId in that component's active
 * "Data" path, and hands out DbConnection wrappers for it; it can also configure and run the
 * Dimitra service. The environment manager is fetched from the work item at construction, while
 * the connection manager, SQL admin and Dimitra come lazily from the root work item. GetConnection
 * checks that the database file exists, registers a connection configuration with the connection
 * manager and wraps the registered connection together with its key. Failures are traced and
 * rethrown only when a high-priority FrameworkException is in the chain; otherwise the caller gets
 * null.
 */
using System;
using System.Data.SqlClient;
using System.IO;
using Torderel.Framework.Data;
using Torderel.Framework.Diagnostics;
using Torderel.Framework.Environment;
using Torderel.Framework.ResourceDataModel;
using Torderel.Framework.ServiceModel;
using Torderel.Framework.WorkItemModel;

namespace TORDEREL.Druckservice.LayoutDBAdministration.Database
{
    public class DataManager
    {
        public const string TraceCategory = "TORDEREL.Druckservice.LayoutDBAdministration.Database";

        private readonly Lazy<ISqlAdmin> _sqlAdmin;
        private readonly IComponent _component;
        private readonly Lazy<IDimitra> _dimitra;
        private readonly WorkItem _workItem;
        private readonly string _appName;
        private readonly Lazy<IConnectionManager> _connectionManager;
        #region Private Variables

        private const string ComponentId = "B0000014";
        private const string DataCategory = "Data";
        private const string DatabaseName = "LayoutDB.MDF";
        private const string DatabaseUserName = "D_A_LayoutDB";
        private readonly IEnvironmentManager _environmentManager;

        #endregion

        #region Public Methods

        public DataManager([ServiceDependency] WorkItem workItem)
        {
            _workItem = workItem;
            _environmentManager = _workItem.Services.Get<IEnvironmentManager>();
            if (_environmentManager != null)
            {
                // _component stays null when no environment manager is registered; GetConnection
                // then fails when it uses _component, and because of its catch blocks it returns
                // null.
                _component = _environmentManager.GetComponent(ComponentId);
            }
            _appName = "DService";
            // All three Lazy services come from the root work item, not from _workItem, and are
            // resolved only on the first access to Value.
            _connectionManager = new Lazy<IConnectionManager>(
                () => { return _workItem.RootWorkItem.Services.Get<IConnectionManager>(); });
            _sqlAdmin = new Lazy<ISqlAdmin>(
                () => { return _workItem.RootWorkItem.Services.Get<ISqlAdmin>(); });
            _dimitra = new Lazy<IDimitra>(
                () => { return _workItem.RootWorkItem.Services.Get<IDimitra>(); });
        }

        public DbConnection GetConnection()
        {
            using (Tracer.TraceMethod(TraceCategory, this))
            {
                DbConnection dbConnection = null;
                try
                {
                    // The database file is expected directly inside this folder; for example, a
                    // data path C:\X is checked below as C:\X\LayoutDB.MDF.
                    string dataPath = _component.GetActiveDataPath(DataCategory);
                    string comp_version = _component.CompVersion;
                    // The configuration names the database by component id, data category and file
                    // name instead of a connection string, and its Key is used below both to fetch
                    // the registered connection and to label the wrapper.
                    ConnectionConfiguration connectionConfiguration = new ConnectionConfiguration
                    {
                        DatabaseUserName = DatabaseUserName, 
                        ApplicationName = _appName, 
                        UseConserve = true,
                        DatabaseIsDefinedBy = DatabaseDefinition.ByComponentAndDataPath, 
                        ComponentId = ComponentId, 
                        DataCategory = DataCategory,
                        DatabaseFileName = DatabaseName
                    };

                    // A missing file raises DirectoryNotFoundException, which the general catch
                    // below handles. It has no FrameworkException in its chain, so it is not
                    // rethrown and the method returns null.
                    if (!_sqlAdmin.Value.ExistDatabase(dataPath + @"\" + DatabaseName, false))
                    {
                        throw new DirectoryNotFoundException();
                    }

                    if (_connectionManager != null)
                    {
                        // Registration has to happen before Get, which looks the connection up by
                        // the same configuration key.
                        _connectionManager.Value.AddAndGetConnection<SqlConnection>(connectionConfiguration);
                        dbConnection = new DbConnection(_connectionManager.Value.Get(connectionConfiguration.Key), connectionConfiguration.Key);
                    }
                }
                catch (FrameworkException frameworkException)
                {
                    Tracer.Information(TraceCategory, "Error: {0}", frameworkException.Message);
                    // Only a high-priority FrameworkException somewhere in the chain is rethrown;
                    // any other error is traced and ends in the null return below.
                    if (frameworkException.DoesExceptionNeedToBeShown())
                    {
                        throw;
                    }
                }
                catch (Exception exception)
                {
                    Tracer.Information(TraceCategory, "Error: {0}", exception.Message);
                    #region generated Catch

                    if (exception.DoesExceptionNeedToBeShown())
                    {
                        throw;
                    }

                    #endregion
                }
                // This is null whenever an error was swallowed above, so callers must check it
                // before use.
                return dbConnection;
            }
        }

        #endregion

        /// <summary>
        /// Copies the component id, the version to compare, the data category, the condition string
        /// and the data path onto the Dimitra service, then calls Execute. Any result other than Ok
        /// becomes a ResourceDataException whose message names the code: DatapathLocked gives
        /// "Dimitra:DatapathLocked", and a code not listed in the switch gives just "Dimitra:".
        /// That exception, like any other here, is traced and rethrown only when
        /// DoesExceptionNeedToBeShown returns true.
        /// </summary>
        private void StartDimitra(string compVersion, string actDataPath, string conditionString)
        {
            using (Tracer.TraceMethod(TraceCategory, this, compVersion, actDataPath, conditionString))
            {
                try
                {
                    _dimitra.Value.Caption = "Druckservice";
                    _dimitra.Value.InfoText = "Transform the DataBase to 1.0";
                    _dimitra.Value.TorderelComponentId = ComponentId;
                    _dimitra.Value.CompareVersion = compVersion;
                    _dimitra.Value.DataCategory = DataCategory;
                    _dimitra.Value.ConditionString = conditionString;
                    _dimitra.Value.DatapathName = actDataPath;
                    _dimitra.Value.UseVC9Runtime = false;

                    DimitraErrorCode dimitraErrorCode = _dimitra.Value.Execute();
                    if (dimitraErrorCode != DimitraErrorCode.Ok)
                    {
                        string errorMsg = "Dimitra:";
                        switch (dimitraErrorCode)
                        {
                            case DimitraErrorCode.CancelByUser:
                                errorMsg = errorMsg + "CancelByUser";
                                break;
                            case DimitraErrorCode.DatapathLocked:
                                errorMsg = errorMsg + "DatapathLocked";
                                break;
                            case DimitraErrorCode.Error:
                                errorMsg = errorMsg + "Error";
                                break;
                            case DimitraErrorCode.NotStarted:
                                errorMsg = errorMsg + "NotStarted";
                                break;
                            default:
                                break;
                        }
                        throw new ResourceDataException(errorMsg);
                    }
                }
                catch (Exception exception)
                {
                    Tracer.Information(TraceCategory, "Error: {0}", exception.Message);
                    #region generated Catch

                    if (exception.DoesExceptionNeedToBeShown())
                    {
                        throw;
                    }

                    #endregion
                }
            }
        }
    }
}
