/*
 * Builds per-process temporary locations and removes temporary files. GetTempRootPath yields the
 * user temp directory plus a PDFTOOLS subfolder. GetTempPath adds a folder named after the current
 * process start time. GetTempFileName supplies a GUID-based name, so GetTempFullFilename gives a
 * fresh file path in a folder shared by everything this process creates. FileDelete removes such a
 * file and, when asked, also removes its folder once no files remain; every failure is reported as
 * false rather than thrown.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Text;

using Torderel.PDFToolsSDK.PDFException.Tracing;

namespace Torderel.PDFToolsSDK.PDFDocument.Business.Helper
{
    internal static class TempPathAndFile
    {
        /// <summary>
        ///     Gets the temporary root path.
        /// </summary>
        /// <returns>temporary path</returns>
        public static StringBuilder GetTempRootPath()
        {
            StringBuilder tempPath = new StringBuilder();

            tempPath.Append(Path.GetTempPath());
            // Path.GetTempPath normally already ends with a separator; this check avoids doubling
            // it, and adds one if it is missing so the subfolder is never glued onto the last
            // directory name.
            if (!tempPath.ToString().EndsWith(Path.DirectorySeparatorChar.ToString()))
            {
                tempPath.Append(Path.DirectorySeparatorChar);
            }

            // The subfolder name ends in a literal backslash, so the result always ends in a
            // separator and callers can append to it directly; returning the builder lets
            // GetTempPath extend it.
            tempPath.Append(@"PDFTOOLS\");

            return tempPath;
        }

        /// <summary>
        ///     Gets the and create if not exists temporary path.
        /// </summary>
        /// <param name="create">Create path if not exists</param>
        /// <returns>temporary path</returns>
        public static string GetTempPath(bool create = false)
        {
            StringBuilder tempPath = GetTempRootPath();

            // A process's start time is fixed for its whole life, so every call from one process
            // yields the same folder, while a process started at another moment gets its own.
            // ToBinary of a local time can be negative; the ulong cast prints it as an unsigned
            // number, so the folder name has no minus sign.
            tempPath.Append((ulong)Process.GetCurrentProcess().StartTime.ToBinary());
            tempPath.Append(Path.DirectorySeparatorChar);

            string temporaryLocation = tempPath.ToString();
            // Directory.CreateDirectory also creates the PDFTOOLS parent when that is missing.
            if (create && !Directory.Exists(temporaryLocation))
            {
                Directory.CreateDirectory(temporaryLocation);
            }

            return temporaryLocation;
        }

        /// <summary>
        ///     Generate a new temporary filename (only filename, not the path!).
        /// </summary>
        /// <returns>Temporary filename (with extension)</returns>
        public static string GetTempFileName(string extension = ".pdf", string prefix = "", string debugPrefix = "")
        {
            StringBuilder tempFilename = new StringBuilder();

            tempFilename.Append(prefix);
            // A new GUID per call keeps names unique within the shared folder. The result is
            // prefix, GUID, then extension: prefix "x_" and extension "png" give "x_<guid>.png".
            tempFilename.Append(Guid.NewGuid());
            // A null extension throws here; an extension without a leading dot gets one added.
            if (!extension.StartsWith("."))
            {
                tempFilename.Append(".");
            }

            tempFilename.Append(extension);

            return tempFilename.ToString();
        }

        /// <summary>
        ///     Gets a new temporary filename (path and filename with extension).
        /// </summary>
        /// <param name="extension">filename extension</param>
        /// <param name="createDirectory">If true the temp directory will be created if not exists.</param>
        /// <returns>
        ///     the new temporary filename with path
        /// </returns>
        public static string GetTempFullFilename(string extension = ".pdf",
                                                 bool createDirectory = true,
                                                 string prefix = "",
                                                 string debugPrefix = "")
        {
            // With createDirectory false the folder may not exist yet, so writing to the returned
            // path can fail.
            return Path.Combine(GetTempPath(createDirectory), GetTempFileName(extension, prefix, debugPrefix));
        }

        public static bool FileDeleteWithDirectory(string filename)
        {
            return FileDelete(filename, true);
        }

        public static bool FileDelete(string filename) { return FileDelete(filename, false); }

        public static bool FileDelete(string filename, bool deleteDirectory)
        {
            using (Tracer.TraceMethod("FileDelete(string filename, bool deleteDirectory)", filename, deleteDirectory))
            {
                bool result = false;
                // An empty name or a missing file skips the try block and returns false without
                // throwing.
                if (!string.IsNullOrEmpty(filename) && FileExists(filename))
                {
                    try
                    {
                        var fi = new FileInfo(filename);

                        fi.Delete();
                        result = true;
                        // Only files are counted here. The folder is removed when it holds no
                        // files, but a non-recursive Directory.Delete throws if subfolders remain,
                        // and the catch turns that into false.
                        if (deleteDirectory && fi.Directory.GetFiles("*.*").Length == 0)
                        {
                            fi.Directory.Delete();
                        }
                    }
                    catch
                    {
                        // Any exception returns false, including one raised while deleting the
                        // folder after the file itself is already gone.
                        result = false;
                    }
                }

                Tracer.SetMethodReturnValue(result);
                return result;
            }
        }

        public static bool FileExists(string filename)
        {
            using (Tracer.TraceMethod("FileExists(string filename)", filename))
            {
                // Empty names short-circuit before the file system is touched.
                bool returnValue = !string.IsNullOrEmpty(filename) && File.Exists(filename);
                Tracer.SetMethodReturnValue(returnValue);
                return returnValue;
            }
        }
    }
}
