/*
 * Locates the openssl executable when constructed and records the result in IsInstalled, using
 * ShellCommand to check and hold the path. The path in Settings.Default.OpenSSLPath is tried
 * first; otherwise fixed install folders are probed, and the path that is found is written back
 * into that setting.
 */
using System;
using System.Windows.Forms;
using Seal.Properties;

namespace Seal.Workspace.X509
{
    /// <summary>
    /// Wrapper for openssl.exe
    /// </summary>
    public class OpenSSLWrapper
    {
        /// <summary>
        /// Bare file name that ShellCommand.TestInstall combines with each probe folder.
        /// </summary>
        const string EXE_FILE_NAME = "openssl";         //openssl.exe for windows
        const string EXE_W32_FOLDER = @"C:\OpenSSL-Win32\bin\";
        const string EXE_W64_FOLDER = @"C:\OpenSSL-Win64\bin\";
               
        private ShellCommand _exec;

        /// <summary>
        /// True if command is installed and ready for usage
        /// </summary>
        public bool IsInstalled;

        /// <summary>
        /// OpenSSLWrapper constructor
        /// </summary>
        public OpenSSLWrapper()
        {
            _exec = new ShellCommand();

            //Test settings
            if (Settings.Default.OpenSSLPath != null && _exec.TestInstall(Settings.Default.OpenSSLPath))
            {
                IsInstalled = true;
            }

            // In a 64-bit process the Win64 folder is tried before the Win32 one. A 32-bit process
            // tries only the Win32 folder and sets the setting to null when that fails.
            if (!IsInstalled)
            {
                //Test known existing folders
                if (Environment.Is64BitProcess)
                {
                    //W64
                    if (_exec.TestInstall(EXE_W64_FOLDER, EXE_FILE_NAME))
                    {
                        IsInstalled = true;
                        Settings.Default.OpenSSLPath = _exec.ExecPath;
                    }
                    else
                    {
                        //W32
                        if (_exec.TestInstall(EXE_W32_FOLDER, EXE_FILE_NAME))
                        {
                            IsInstalled = true;
                            Settings.Default.OpenSSLPath = _exec.ExecPath;
                        }
                    }
                }
                else
                {
                    //W32
                    if (_exec.TestInstall(EXE_W32_FOLDER, EXE_FILE_NAME))
                    {
                        IsInstalled = true;
                        Settings.Default.OpenSSLPath = _exec.ExecPath;
                    }
                    else
                    {
                        Settings.Default.OpenSSLPath = null;
                    }
                }
            }
        }
    }
}
