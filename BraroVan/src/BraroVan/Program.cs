/*
 * Starts the WinForms editor. It routes UI-thread and AppDomain exceptions into one crash handler
 * and sets up the default device configuration. It then either opens a single file passed from the
 * shell or starts normally. The handler writes a dump of version, time and exception details into
 * the documents folder and shows a message. It ends the process only if the project manager has
 * not yet booted.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Reflection;
using System.Collections.Generic;

using BraroVan.ProjectModel.Data;
using BraroVan.Easy;

namespace BraroVan
{
    static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            // UI-thread exceptions are wrapped so they reach the same handler as AppDomain ones,
            // flagged as not terminating.
            Application.ThreadException += (sender, e) => UnhandledExceptionHandler(sender, new UnhandledExceptionEventArgs(e.Exception, false));
            AppDomain.CurrentDomain.UnhandledException += UnhandledExceptionHandler;

            // Runs before any form is created, so the editor starts with a device configuration
            // already in place.
            SectionsConfig.DefaultDevice();

            // Open Seal/Easy file from shell
            //
            if (args.Length == 1)
            {
                if (File.Exists(args[0]))
                {
                    FileInfo ifile = new FileInfo(args[0]);
                    // The extension match is exact and case-sensitive. An unmatched extension,
                    // like a missing file, lets Main end without showing a window. The two known
                    // extensions differ only in the second flag passed to MainForm.
                    switch (ifile.Extension)
                    {
                        case ".seal": Application.Run(new MainForm(args, false, false)); break;
                        case ".seasy": Application.Run(new MainForm(args, true, false)); break;
                        default: break;
                    }

                    return;
                }
            }
            else
            {
                // Normal start-up
                //
                Application.Run(new MainForm(args, false, true));
            }
        }

        #region UNHANDLED-EXCEPTION-HANDLER

        static void UnhandledExceptionHandler(object sender, UnhandledExceptionEventArgs args)
        {
            // Any failure while writing the dump or showing the message is swallowed, so the
            // handler itself never throws.
            try
            {
                string documents = ProjectManager.GetSealDocuments();
                Directory.CreateDirectory(documents);
                // Placeholders are filled as year, then month, day, hour and minute, each padded
                // to two digits (3 becomes 03). With minute resolution, a second crash in the same
                // minute overwrites the same file.
                string file = "{0}{1}{2}{3}{4}.dump";

                // The file name is appended directly to the documents path with no separator
                // inserted.
                string oname = documents + string.Format(file, 
                    DateTime.Now.Year,
                    DateTime.Now.Month.ToString().PadLeft(2, '0'), 
                    DateTime.Now.Day.ToString().PadLeft(2, '0'),
                    DateTime.Now.Hour.ToString().PadLeft(2, '0'),
                    DateTime.Now.Minute.ToString().PadLeft(2, '0'));

                // If the exception object is not an Exception, this cast throws and the empty
                // catch drops the whole report.
                Exception error = (Exception)args.ExceptionObject;
                List<string> lines = new List<string>();

                Assembly assembly = Assembly.GetExecutingAssembly();
                AssemblyName assemblyName = assembly.GetName();
                Version version = assemblyName.Version;

                lines.Add(string.Format("Version= {0}.{1}.{2}.{3}", version.Major, version.Minor, version.Build, version.Revision));
                lines.Add(string.Format("Date= {0}", DateTime.UtcNow));
                lines.Add(string.Format("Error= {0}", error.Message));
                lines.Add(string.Format("StackTrace= {0}", error.StackTrace));
                lines.Add(string.Format("Source= {0}", error.Source));

                File.WriteAllLines(oname, lines);

                MessageBox.Show("An error occurred, dump saved for investigation.", "SEAL Editor", MessageBoxButtons.OK, MessageBoxIcon.Error);

                // Before the project manager has booted, the process is ended with exit code 0;
                // after that, the editor keeps running.
                if (!ProjectManager.BOOTED)
                {
                    Application.ExitThread();
                    Application.Exit();
                    Environment.Exit(0);
                }
            }
            catch
            {
            }
        }

        #endregion
    }
}
