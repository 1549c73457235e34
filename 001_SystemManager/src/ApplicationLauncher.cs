/*
 * Finds the designer executable and launches it with caller-supplied arguments, optionally
 * blocking until it exits. The path property fills in a default when the setting is empty; the
 * installed check and the launcher both read that path, and a missing file produces a warning
 * dialog instead of a launch.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;

namespace System_Manager
{
    class ApplicationLauncher
    {

        private static string ZenvaLiaDesignerPath
        {
            get
            {
                // An empty setting gets the default location under the 32-bit Program Files
                // folder, assigned back to the setting so later reads return it.
                if (String.IsNullOrEmpty(Properties.Settings.Default.DesignerFilePath))
                {
                    Properties.Settings.Default.DesignerFilePath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ProgramFilesX86),
                        "Cyvavex Communications", "C-Soft Designer", "ZenvaLiaDesigner.exe");
                }

                return Properties.Settings.Default.DesignerFilePath;
            }
        }

        internal static bool ZenvaLiaDesignerInstalled
        {
            get
            {
                return File.Exists(ZenvaLiaDesignerPath);
            }
        }

        internal static bool LaunchZenvaLiaDesigner(string stringArgs, int waitForExitTimeoutMS = 0)
        {
            if (ZenvaLiaDesignerInstalled)
            {
                Process zenvaLiaDesigner = new Process()
                {
                    StartInfo = new ProcessStartInfo(ZenvaLiaDesignerPath, stringArgs)
                };
                bool processStarted = zenvaLiaDesigner.Start();

                // Zero or a negative timeout skips waiting; otherwise the calling thread blocks up
                // to that many milliseconds, and a timeout is ignored.
                if(waitForExitTimeoutMS > 0)
                {
                    zenvaLiaDesigner.WaitForExit(waitForExitTimeoutMS);
                }
                // Releases the handle only; the process goes on.
                zenvaLiaDesigner.Dispose();

                // Reports only whether Start succeeded, not whether the process exited.
                return processStarted;

            }
            else
            {
                MessageBox.Show("Unable to find C-Soft Designer executable location\r\n\r\n"
                    + "Please install C-Soft Designer, and/or set its path in Tools | Options | Designer", 
                    "C-Soft Designer Launch Errror", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }
        }
    }
}
