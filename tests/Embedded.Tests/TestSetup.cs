using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

// Forms of the program share process-wide state under Mono (one marshalling control for background work,
// static block counters), so test classes run one after another.
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace Embedded.Tests
{
    /// <summary>
    /// What a new process of the program starts with, for the tests that open its editor.
    /// </summary>
    static class ProgramStart
    {
        /// <summary>
        /// The program reads models\*.model, the Easy defaults (*.seasy) and readme.txt from
        /// Application.StartupPath, which under the test host is the host's folder: the build's
        /// copies are put there. EasyRTUModel reads BaseDirectory + "models\easy.model", and the test
        /// host's base directory has no trailing separator (the program's own always has one).
        /// </summary>
        public static void EnsureFiles()
        {
            string source = AppDomain.CurrentDomain.BaseDirectory;
            Directory.CreateDirectory(Path.Combine(Application.StartupPath, "models"));
            foreach (string f in Directory.GetFiles(Path.Combine(source, "models")))
                File.Copy(f, Path.Combine(Application.StartupPath, "models", Path.GetFileName(f)), true);
            foreach (string f in Directory.GetFiles(source, "*.seasy"))
                File.Copy(f, Path.Combine(Application.StartupPath, Path.GetFileName(f)), true);
            File.Copy(Path.Combine(source, "readme.txt"), Path.Combine(Application.StartupPath, "readme.txt"), true);
            if (!source.EndsWith(Path.DirectorySeparatorChar.ToString()) && !File.Exists(source + "models/easy.model"))
            {
                Directory.CreateDirectory(source + "models");
                File.Copy(Path.Combine(source, "models", "easy.model"), Path.Combine(source + "models", "easy.model"), true);
            }
        }

        /// <summary>
        /// Lets the window system's events through, among them the destruction of a disposed
        /// editor's windows: until then Mono keeps one as the active window, and ShowDialog would
        /// take it as the owner of the next dialog.
        /// </summary>
        public static void Settle()
        {
            for (int i = 0; i < 5; i++) { Application.DoEvents(); System.Threading.Thread.Sleep(20); }
        }

        /// <summary>
        /// The program makes one editor per process, and its project and RTU models count in statics:
        /// pad type and debug flags are handed out one bit each from counters that never start
        /// again, the Modbus filters, users and block factories number their instances. They are set back to their initial
        /// values, as a new process has them.
        /// </summary>
        public static void ResetStatics()
        {
            foreach (Type t in typeof(BraroVan.MainForm).Assembly.GetTypes().Where(t => t.Namespace != null && (t.Namespace.StartsWith("BraroVan.ProjectModel") || t.Namespace == "BraroVan.RtuModel") && !t.IsGenericTypeDefinition))
            {
                foreach (FieldInfo f in t.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic).Where(f => !f.IsLiteral && !f.IsInitOnly))
                    f.SetValue(null, f.FieldType.IsValueType ? Activator.CreateInstance(f.FieldType) : null);
                if (t.TypeInitializer != null) t.TypeInitializer.Invoke(null, null);
            }
        }
    }
}
