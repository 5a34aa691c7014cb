/*
 * Runs an external executable whose path is first registered through TestInstall, which stores the
 * path only if the file exists. Start then launches it, either reading its output through events
 * while pumping the Windows Forms message loop or reading standard output synchronously, and
 * returns the exit code. A result of -1 means no path is registered and -3 means starting or
 * waiting threw an exception; output lines and status lines are passed to OutputLine.
 */
using System;
using System.IO;
using System.Diagnostics;
using System.Windows.Forms;


namespace Seal.Workspace.X509
{
    /// <summary>
    /// Execute an Windows exec with command arguments
    /// </summary>
    public class ShellCommand
    {
        string _pathExe;

        /// <summary>
        /// Full exec path name
        /// </summary>
        public string ExecPath
        {
            get { return _pathExe; }
        }

        /// <summary>
        /// ShellCommand constructor
        /// </summary>
        public ShellCommand()
        {
        }

        /// <summary>
        /// Test an installation and register the pathname for the executable
        /// </summary>
        public bool TestInstall(string exe)
        {
            // A failed test leaves any previously registered path in place.
            if (exe != null && File.Exists(exe))
            {
                _pathExe = exe;
                return true;
            }
            return false;
        }

        /// <summary>
        /// Test an installation with a folder and a filename (example: "C:\OpenSSL-Win32\bin\" + "openssl.exe")
        /// </summary>
        public bool TestInstall(string folder, string filename)
        {
            // The folder must exist before the combined path is checked; on failure the earlier
            // path is kept.
            if (folder != null && filename != null && Directory.Exists(folder))
            {
                string pth = Path.Combine(folder, filename);
                if (File.Exists(pth))
                {
                    _pathExe = pth;
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Execute the Exec with arguments
        /// Return the return code
        /// </summary>
        public int Start(string args, bool block = false)
        {
            // Without a registered path nothing is launched, and -1 is returned.
            if (_pathExe != null)
            {
                if (block)
                {
                    return startBlocking(_pathExe, args);
                }
                else
                {
                    return startAsync(_pathExe, args);
                }
            }
            return -1;
        }

        /// <summary>
        /// Remove the installation of the exec (mark it as not executable)
        /// </summary>
        public void Remove()
        {
            _pathExe = null;
        }

        //debug for process async test
        int startAsync(string path, string args)
        {
            int rtn = -1;

            OutputLine(string.Format("> {0} {1}", path, args));

            try
            {
                Process myProcess = new Process();
                // UseShellExecute must be false for standard output and error redirection to work.
                myProcess.StartInfo.UseShellExecute = false;
                myProcess.StartInfo.Verb = "runas";
                myProcess.StartInfo.FileName = path;
                myProcess.StartInfo.CreateNoWindow = true;
                myProcess.StartInfo.UseShellExecute = false;
                myProcess.StartInfo.RedirectStandardOutput = true;
                myProcess.StartInfo.RedirectStandardError = true;
                myProcess.OutputDataReceived += new DataReceivedEventHandler(outputHandler);
                myProcess.ErrorDataReceived += new DataReceivedEventHandler(outputHandler);

                myProcess.StartInfo.Arguments = args;
                myProcess.Start();
                // Asynchronous reading can only begin after Start; both streams then feed
                // outputHandler as lines arrive.
                myProcess.BeginOutputReadLine();
                myProcess.BeginErrorReadLine();

                //wait for end
                while (!myProcess.HasExited)
                {
                    Application.DoEvents();
                }

                rtn = myProcess.ExitCode;
                myProcess.Close();
            }
            catch (Exception ex)
            {
                OutputLine(ex.Message);
                // -3 marks an exception raised while starting or watching the process, for example
                // a path that cannot be executed.
                rtn = -3;
            }

            OutputLine(string.Format("> exit {0}", rtn));

            return rtn;
        }

        //debug for process blocking test
        int startBlocking(string path, string args)
        {
            int rtn = -1;

            OutputLine(string.Format("> {0} {1}", path, args));

            try
            {
                Process myProcess = new Process();
                myProcess.StartInfo.UseShellExecute = false;
                myProcess.StartInfo.Verb = "runas";
                myProcess.StartInfo.FileName = path;
                myProcess.StartInfo.CreateNoWindow = true;
                myProcess.StartInfo.UseShellExecute = false;
                myProcess.StartInfo.RedirectStandardOutput = true;
                myProcess.StartInfo.RedirectStandardError = false;

                myProcess.StartInfo.Arguments = args;
                myProcess.Start();

                // Standard error is not redirected here, so only stdout is read. Reading until end
                // of stream before WaitForExit keeps a full output pipe from stalling the child.
                StreamReader sr = myProcess.StandardOutput;
                while (!sr.EndOfStream)
                {
                    OutputLine(sr.ReadLine());
                }

                myProcess.WaitForExit();
                // Drains any output still buffered after the process exits.
                while (!sr.EndOfStream)
                {
                    OutputLine(sr.ReadLine());
                }

                rtn = myProcess.ExitCode;
                myProcess.Close();
            }
            catch (Exception ex)
            {
                OutputLine(ex.Message);
                rtn = -3;
            }

            OutputLine(string.Format("> exit {0}", rtn));

            return rtn;
        }

        private void outputHandler(object sendingProcess, DataReceivedEventArgs outLine)
        {
            string line = outLine.Data;
            // A null Data value marks the end of the stream.
            if (line == null) return;

            //OpenSSL 3.0.11 seems to send some info to stderr, hence ignored here
        }

        void OutputLine(string line)
        {
            if (line == null) return;
        }

    }
}
