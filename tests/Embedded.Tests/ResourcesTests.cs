using System;
using System.Collections;
using System.ComponentModel;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Resources;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;
using System.Text.RegularExpressions;
using Xunit;

namespace Embedded.Tests
{
    /// <summary>
    /// The .resx files of BraroVan: every key the designer code reads is embedded under the name the
    /// code asks for, and every form and control that reads resources can be created.
    /// </summary>
    public class ResourcesTests
    {
        static readonly Assembly App = typeof(BraroVan.MainForm).Assembly;

        static string SourceDir([CallerFilePath] string here = "")
        {
            return Path.Combine(Path.GetDirectoryName(Path.GetDirectoryName(Path.GetDirectoryName(here))), "BraroVan", "src");
        }

        [Fact]
        public void EveryFormFindsTheResourcesItReads()
        {
            int forms = 0;
            foreach (string file in Directory.GetFiles(SourceDir(), "*.cs", SearchOption.AllDirectories))
            {
                string s = File.ReadAllText(file);
                foreach (Match m in Regex.Matches(s, @"(\w+)\s*=\s*new\s+(?:System\.ComponentModel\.)?ComponentResourceManager\s*\(\s*typeof\s*\(\s*([\w.]+)\s*\)\s*\)"))
                {
                    string var = m.Groups[1].Value, name = m.Groups[2].Value;
                    if (!name.Contains("."))
                        name = Regex.Match(s, @"^\s*namespace\s+([\w.]+)", RegexOptions.Multiline).Groups[1].Value + "." + name;
                    Type type = App.GetType(name);
                    if (type == null)
                        continue;   // a file left out of the build
                    forms++;

                    var rm = new ComponentResourceManager(type);
                    foreach (Match k in Regex.Matches(s, var + @"\.Get(?:Object|String)\s*\(\s*""([^""]+)"""))
                        Assert.True(rm.GetObject(k.Groups[1].Value) != null, name + ": " + k.Groups[1].Value);
                    var keys = rm.GetResourceSet(CultureInfo.InvariantCulture, true, true).Cast<DictionaryEntry>().Select(e => (string)e.Key).ToList();
                    foreach (Match a in Regex.Matches(s, var + @"\.ApplyResources\s*\(\s*[\w.]+\s*,\s*""([^""]+)"""))
                        Assert.True(keys.Any(key => key.StartsWith(a.Groups[1].Value + ".")), name + ": " + a.Groups[1].Value + ".*");

                    using ((IDisposable)Create(type)) { }
                }
            }
            Assert.True(forms > 50, forms + " forms");
        }

        /// <summary>
        /// A form or control with a parameterless constructor is made by it. The others want a
        /// project and its data: for them the base class constructor and the designer code run,
        /// which is where the resources are read.
        /// </summary>
        static object Create(Type type)
        {
            ConstructorInfo ctor = type.GetConstructor(Type.EmptyTypes);
            if (ctor != null)
                return ctor.Invoke(null);
            object o = FormatterServices.GetUninitializedObject(type);
            Type b = type.BaseType;
            while (b.GetConstructor(Type.EmptyTypes) == null)
                b = b.BaseType;
            b.GetConstructor(Type.EmptyTypes).Invoke(o, null);
            type.GetMethod("InitializeComponent", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(o, null);
            return o;
        }
    }
}
