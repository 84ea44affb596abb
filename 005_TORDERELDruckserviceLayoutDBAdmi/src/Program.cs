/*
 * Entry point of the admin tool, run as a framework application. It first loads and activates a
 * plugin package, then sets up layout database access and configuration database access in that
 * order, and only then reads the command line. Without arguments it opens the main window with its
 * views of data paths, users and printers. With exactly three arguments, the first one picks the
 * action.
 * "se" sends a silent exception report for a layout variant whose parent relation could not be
 * corrected. "rp" renames server names, either directly in the SQL database or through a helper
 * program for the non-SQL variant. Any other combination does nothing.
 */
namespace TORDEREL.Druckservice.LayoutDBAdministration
{
  using System;
  using System.IO;

  using Torderel.ConfigDB;
  using Torderel.Framework;
  using Torderel.Framework.ApplicationModel;
  using Torderel.Framework.ConfigurationModel;
  using Torderel.Framework.Diagnostics;
  using Torderel.Framework.Diagnostics.Exceptions;
  using Torderel.Framework.PlugInModel;
  using Torderel.Framework.PresentationModel;

  using TORDEREL.Druckservice.LayoutDBAdministration.Database;
  using TORDEREL.Druckservice.LayoutDBAdministration.Logik;


  internal class Program : Application<UIWorkItem>
  {
    /// <summary> Speichert die Eingabeparameter der Kommandozeile. </summary>
    private static string[] _args;

    /// <summary>
    /// Keyword for the rename case, compared case-insensitively: "RP alt neu" renames server alt to
    /// neu.
    /// </summary>
    private const string RenameServernamesParameter = "rp";

    /// <summary>
    /// Keyword for the report case: "se 12 3" reports doc type 12 and layout variant 3.
    /// </summary>
    private const string SilentExceptionParameter = "se";

    /// <summary>
    /// Main method of the application, starts the AdminTool.
    /// </summary>
    /// <param name="args">Parameters given during the start</param>
    [STAThread]
    private static void Main(string[] args)
    {
      // Kept in a static field because Run invokes the Start override without passing the
      // arguments on.
      _args = args;
      new Program().Run();
    }

    /// <summary>Konstruktor</summary>
    public Program()
    {
      this.ConfigurationProfile = new AppConfigProfile();
    }

    /// <summary>
    /// Loads the plugin, initialization of the database
    /// </summary>
    protected override void Start()
    {
      IPlugInManager plugInManager = this.RootWorkItem.Services.Get<IPlugInManager>();
      plugInManager.LoadPlugInPackage("QuadeFen.Plugin");
      plugInManager.ActivatePlugIns();

      // Both database accesses are initialised even for the "se" case. The "rp" case needs
      // DataBase for SQL renaming and CdbAccess to decide the database kind and locate the helper
      // program.
      DataBase.InitDataBase(this.RootWorkItem);
      // Init ConfigDB-Access.
      CdbAccess.Init(this.RootWorkItem);

      // A null array and an empty array both count as a manual start, which opens the main window.
      if (_args != null && _args.Length != 0)
      {
        this.RunOnCmd(_args);
        return;
      }

      System.Windows.Forms.Application.Run(new MainWindow());
    }

    /// <summary>
    /// Executes the action requested on the command line.
    /// </summary>
    /// <param name="args">Parameters given during the start</param>
    private void RunOnCmd(string[] args)
    {
      // ArgumentExceptions from either case are swallowed without any report or message, so the
      // process ends quietly. Other exception types propagate to the framework.
      try
      {
        // The report case is tried first. Both parsers demand three arguments, so only the first
        // keyword decides, and arguments matching neither keyword lead to no action.
        if (this.HandleSilentExceptionCase(args))
        {
          return;
        }

        HandleRenameServernamesCase(args);
      }
      catch (ArgumentException)
      {
        // invalid arguments are ignored
      }
    }

    /// <summary>
    /// Sends a silent exception if the arguments request it.
    /// </summary>
    /// <param name="args">Parameters given during the start</param>
    /// <returns>true if the arguments were handled</returns>
    private bool HandleSilentExceptionCase(string[] args)
    {
      string docTypeId, layoutvarianteId;
      if (ParseArgumentsForSilentExceptionCase(args, out docTypeId, out layoutvarianteId))
      {
        this.SendSilentException(docTypeId, layoutvarianteId);
        return true;
      }

      return false;
    }

    /// <summary>
    /// Reads doc type and layout variant from the arguments "se docTypeId layoutvarianteId".
    /// </summary>
    private static bool ParseArgumentsForSilentExceptionCase(string[] args, out string docTypeId, out string layoutvarianteId)
    {
      docTypeId = string.Empty;
      layoutvarianteId = string.Empty;

      // Exactly three arguments are required. "se 12" or "se 12 3 x" are rejected, and the out
      // values stay empty.
      if (args.Length != 3)
      {
        return false;
      }

      if (!args[0].Equals(SilentExceptionParameter, StringComparison.InvariantCultureIgnoreCase))
      {
        return false;
      }

      docTypeId = args[1];
      layoutvarianteId = args[2];
      return true;
    }

    /// <summary>
    /// Reports that the parent relation of a layout variant could not be corrected.
    /// </summary>
    private void SendSilentException(string docTypeId, string layoutvarianteId)
    {
      FrameworkException exception = new FrameworkException(
        "#PS00551",
        string.Format("Korrektur der Parent-Beziehung konnte nicht durchgeführt werden.\nDoc-Typ: {0}\nLayout-Variante: {1}", docTypeId, layoutvarianteId));
      // Adds an IsWin32 flag to the exception data that travels with the report.
      exception.Data.Add("IsWin32", true);

      // Forces the framework's default trace-and-send path with a silent trigger. Expensive
      // information is included, information marked not to be sent is left out, and a GUI may
      // appear only if sending fails.
      Tracer.ForceDefaultExceptionTraceAndSend(new ExceptionTraceAndSendInformation
      {
        Exception = exception,
        IncludeInformationNotToBeSent = false,
        IncludeExpensiveInformation = true,
        AllowGuiOnSendError = true,
        WorkItem = this.RootWorkItem,
        ApplicationName = "Druckservice",
        Trigger = TriggerForSendingExceptionInformation.Silent
      });
    }

    /// <summary>
    /// Renames the server names if the arguments request it.
    /// </summary>
    /// <param name="args">Parameters given during the start</param>
    /// <returns>true if the arguments were handled</returns>
    private static bool HandleRenameServernamesCase(string[] args)
    {
      string serverSource, serverTarget;
      if (ParseArgumentsForRenameServernamesCase(args, out serverSource, out serverTarget))
      {
        // For SQL, the app and printer accesses are renamed in-process, one after the other.
        // Otherwise the external helper does the whole renaming.
        if (IsDbSql())
        {
          DataBase.AppAccess.RenameServernames(serverSource, serverTarget);
          DataBase.PrinterAccess.RenameServernames(serverSource, serverTarget);
        }
        else
        {
          CallAccessDbRenameProgram(serverSource, serverTarget);
        }

        return true;
      }

      return false;
    }

    /// <summary>
    /// Reads source and target server from the arguments "rp serverSource serverTarget".
    /// </summary>
    private static bool ParseArgumentsForRenameServernamesCase(string[] args, out string serverSource, out string serverTarget)
    {
      serverSource = string.Empty;
      serverTarget = string.Empty;

      if (args.Length != 3)
      {
        return false;
      }

      if (!args[0].Equals(RenameServernamesParameter, StringComparison.InvariantCultureIgnoreCase))
      {
        return false;
      }

      serverSource = args[1];
      serverTarget = args[2];
      return true;
    }

    /// <summary>
    /// Checks in the ConfigDB whether the layout database is a SQL database.
    /// </summary>
    private static bool IsDbSql()
    {
      // Reads the local machine section of that configuration component. A missing DB_IsNoSQL
      // entry leaves the value at 0, so the database counts as SQL by default. Any non-zero value,
      // e.g. 1, selects the helper program.
      IConfigKey key = ((IConfigProduct)CdbAccess.Instance.ConfigDB.GetComponent("B0000014")).GetAppSectionMachine(ConfigKeySection.Local);
      int isNoSql = 0;
      if (key.ExistsEntry("DB_IsNoSQL"))
      {
        isNoSql = Convert.ToInt32(key.GetEntry("DB_IsNoSQL").Value);
      }

      return isNoSql == 0;
    }

    /// <summary>
    /// Lets the command line program rename the server names in the non-SQL database.
    /// </summary>
    private static void CallAccessDbRenameProgram(string serverSource, string serverTarget)
    {
      string programPath = Path.Combine(CdbAccess.Instance.ConfigDB.GetComponent("B0000014").ProgPath, "ATPrinterCL.exe");
      // If the helper program is missing from the component's program folder, nothing is renamed
      // and no error is raised.
      if (File.Exists(programPath))
      {
        System.Diagnostics.ProcessStartInfo startInfo = new System.Diagnostics.ProcessStartInfo(programPath);
        // Builds the same "rp source target" form this tool accepts, with each name quoted so
        // names containing spaces stay one argument.
        startInfo.Arguments = "rp " + QuoteArgument(serverSource) + " " + QuoteArgument(serverTarget);
        startInfo.UseShellExecute = false;
        System.Diagnostics.Process process = new System.Diagnostics.Process { StartInfo = startInfo };
        process.Start();
        // Blocks until the helper finishes, so the tool ends only after the renaming is done.
        process.WaitForExit();
      }
    }

    /// <summary>
    /// Quotes a value so that it is passed as a single command line argument.
    /// </summary>
    private static string QuoteArgument(string value)
    {
      // Escapes inner quotes and wraps the value in quotes: ab"c becomes "ab\"c". Null becomes "",
      // so an empty name still fills its argument slot.
      return "\"" + (value ?? string.Empty).Replace("\"", "\\\"") + "\"";
    }
  }
}
