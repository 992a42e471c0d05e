/*
 * Helpers shared by both test classes: new temp folders and files, plus reflection access to
 * non-public fields, properties and methods of forms and controls. The assembly attribute turns
 * off parallel test runs. This matters because NewSettings changes the static Util.SettingsPath
 * and Settings.Default is shared, so concurrent tests would read each other's settings.
 */
using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Advanced_Library;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Advanced_Library.Tests
{
    /// <summary>
    /// Fresh settings folders (test.runsettings gives the test host a home folder of its own) and
    /// access to the forms' private members.
    /// </summary>
    static class Sandbox
    {
        public static string NewFolder()
        {
            // Eight hex characters from a new GUID name the folder; nothing here deletes these
            // folders.
            string dir = Path.Combine(Path.GetTempPath(), "al-test-" + Guid.NewGuid().ToString("N").Substring(0, 8));
            Directory.CreateDirectory(dir);
            return dir;
        }

        /// <summary>Points Util.SettingsPath at a new empty folder and returns it.</summary>
        public static string NewSettings()
        {
            // The trailing separator matters because callers concatenate file names directly, as
            // in Util.SettingsPath + "python_scripts.xml".
            string dir = NewFolder() + Path.DirectorySeparatorChar;
            Util.SettingsPath = dir;
            return dir;
        }

        public static string File(string dir, string name, string text)
        {
            string path = Path.Combine(dir, name);
            // Creating the parent folder lets name include subfolders.
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            System.IO.File.WriteAllText(path, text);
            return path;
        }

        public static T Get<T>(object o, string name)
        {
            Type t = o.GetType();
            const BindingFlags f = BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public;
            FieldInfo fi = t.GetField(name, f);
            // Tries a field first and then a property. If neither exists, GetProperty returns null
            // and the call throws NullReferenceException.
            return (T)(fi != null ? fi.GetValue(o) : t.GetProperty(name, f).GetValue(o, null));
        }

        public static void Set(object o, string name, object value)
        {
            const BindingFlags f = BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public;
            // Only properties are looked up, so every name passed to Set must be a property, not a
            // field.
            o.GetType().GetProperty(name, f).SetValue(o, value, null);
        }

        public static object Call(object o, string name, params object[] args)
        {
            // GetMethod by name alone throws AmbiguousMatchException when the name is overloaded.
            return o.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).Invoke(o, args);
        }

        public static void Click(object form, string item)
        {
            Get<ToolStripItem>(form, item).PerformClick();
            // Pumping after the click lets posted messages run before the test asserts.
            Application.DoEvents();
        }
    }
}
