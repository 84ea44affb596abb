/*
 * Stand-in for ATPrinterCL.exe, the maker's command line program that renames server names in the
 * non-SQL (Access) layout database; that program is not available here. It only reports how it was
 * called: each argument on its own line on stdout and in ATPrinterCL.args in the current folder
 * (overwritten on every call), and exits with 0.
 */
using System;
using System.IO;

namespace ATPrinterCL
{
    internal static class Program
    {
        private static int Main(string[] args)
        {
            foreach (string arg in args)
            {
                Console.WriteLine(arg);
            }
            File.WriteAllLines("ATPrinterCL.args", args);
            return 0;
        }
    }
}
