/*
 * Entry point that checks six command-line arguments, logs the start and end through the tracer
 * and passes the work to TransferData, together with the IConnectionManager service of the root
 * work item. Main sets the configuration profile and name, then Run leads into Start. A failure in
 * either place sets the static exitCode to -1. Main always passes that code to Environment.Exit
 * after flushing the trace.
 */
using System;
using Torderel.Framework.ApplicationModel;
using Torderel.Framework.ConfigurationModel;
using Torderel.Framework.Diagnostics;
using Torderel.Framework.WorkItemModel;
using Torderel.Framework.Data;
using System.Linq;
using System.Diagnostics;

namespace Torderel.Druckservice
{
    class Program : Application<WorkItem>
    {
        private string[] args;
        /// <summary>
        /// It is static so that both Main and the instance's Start can set it; it stays 0 unless
        /// validation or the transfer fails.
        /// </summary>
        private static int exitCode;
        private static Guid guid;

        static void Main(string[] args)
        {
            try
            {
                Program app = new Program();
                app.ConfigurationProfile = new AppConfigProfile();
                app.Setup.Name = "Torderel.Druckservice.ConvSQL";

                Console.WriteLine("Loading...");
                // Aufruf von Start() in der Basisklasse
                app.args = args;
                app.Run();
            }
            catch (Exception ex)
            {
                exitCode = -1;
                Console.Error.WriteLine(ex.ToString());
            }
            finally
            {
                Console.WriteLine("Finally exitCode={0}", exitCode);
                Trace.Flush();
                // Exit ends the process with exitCode whether or not Run threw.
                Environment.Exit(exitCode);
            }
        }

        protected override void Start()
        {
            try
            {
                int i;

                // Accepts exactly six arguments: an 8-character ComponentID, a GUID DataPathID,
                // the source and destination database names, a server name and an integer
                // IndexKonf. For example, ABCD1234, a GUID, Src, Dst, Srv and 3 pass. The GUID is
                // parsed into the static field here.
                if (args.Length != 6 || !Guid.TryParse(args[1], out guid) || args[0].Length != 8 || !int.TryParse(args[5], out i))
                {
                    Tracer.Information("Torderel.Druckservice.ConvSQL", string.Format("Torderel.Druckservice.ConvSQL called with {0} arguments: ", args.Length));
                    args.ToList().ForEach(arg => Tracer.Error("Torderel.Druckservice.ConvSQL", arg));

                    Tracer.Error("Torderel.Druckservice.ConvSQL", "Usage: Torderel.Druckservice.ConvSQL ComponentID(string, length 8) DataPathID(GUID) SourceDBName(string) DestinationDBName(string) ServerName(string) IndexKonf(int)");
                    // Blocks until Enter is pressed before the method returns with the failure
                    // code.
                    Console.ReadLine();
                    exitCode = -1;
                    return;
                }

                Tracer.Information("Torderel.Druckservice.ConvSQL", "###################################################################");
                Tracer.Information("Torderel.Druckservice.ConvSQL", "Torderel.Druckservice.ConvSQL started");
                Tracer.Information("Torderel.Druckservice.ConvSQL", "###################################################################");

                // The using block disposes the converter even when Run throws; the exception then
                // reaches the catch below.
                using (var converter = new TransferData())
                {
                    var mgr = RootWorkItem.Services.Get<IConnectionManager>();
                    converter.Run(mgr, args[0], guid, args[2], args[3], args[4], Convert.ToInt32(args[5]) );
                }
            }
            catch (Exception ex)
            {
                Tracer.ErrorException("Torderel.Druckservice.ConvSQL", ex);
                exitCode = -1;
            }
            finally
            {
                Tracer.Information("Torderel.Druckservice.ConvSQL", "###################################################################");
                Tracer.Information("Torderel.Druckservice.ConvSQL", string.Format("Finally exitCode={0}", exitCode));
                Tracer.Information("Torderel.Druckservice.ConvSQL", "###################################################################");
                Trace.Flush();
            }
        }
    }
}
