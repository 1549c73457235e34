// C-Soft Designer stand-in: a small console program that takes the place of C-Soft Designer
// (ZenvaLiaDesigner.exe), the program that System Manager starts with ApplicationLauncher
// (Process.Start(path, arguments)), so that System Manager's launching of the Designer can be
// tried and tested without it. It does not edit designs: it records the arguments that it was
// started with, one line appended to DesignerStandIn.log beside its exe (and printed), and exits
// with 0.
//
// Point Tools > Options > Designer (the DesignerFilePath setting) at
// stubs/DesignerStandIn/bin/Release/net48/DesignerStandIn.exe. Under Mono, Process.Start runs a
// managed .exe with mono itself; by hand:
//
//   mono DesignerStandIn.exe [ARGUMENT ...]
//
// The line: the local time, the process id, the number of arguments, each argument in double
// quotes (a quote or backslash in it escaped with a backslash), and the working directory, e.g.
//   2026-12-14 09:55:01 DesignerStandIn (pid 1234) started with 2 arguments: "a" "b" in /tmp

using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Threading;

namespace DesignerStandIn
{
    internal static class Program
    {
        private const string LogName = "DesignerStandIn.log";

        private static int Main(string[] args)
        {
            string line = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + " DesignerStandIn (pid " +
                          Process.GetCurrentProcess().Id + ") started with " + args.Length +
                          (args.Length == 1 ? " argument" : " arguments") +
                          (args.Length > 0 ? ": " + string.Join(" ", args.Select(Quoted)) : "") +
                          " in " + Environment.CurrentDirectory;
            Console.WriteLine(line);

            string log = Path.Combine(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location), LogName);
            // Two stand-ins started together may meet at the file: the later one tries again.
            for (int attempt = 1; ; attempt++)
            {
                try
                {
                    File.AppendAllText(log, line + Environment.NewLine, new UTF8Encoding(false));
                    return 0;
                }
                catch (IOException ex)
                {
                    if (attempt == 20)
                    {
                        Console.Error.WriteLine(log + ": " + ex.Message);
                        return 1;
                    }
                    Thread.Sleep(50);
                }
                catch (UnauthorizedAccessException ex)
                {
                    Console.Error.WriteLine(log + ": " + ex.Message);
                    return 1;
                }
            }
        }

        private static string Quoted(string argument)
        {
            return "\"" + argument.Replace("\\", "\\\\").Replace("\"", "\\\"") + "\"";
        }
    }
}
