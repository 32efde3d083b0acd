/*
 * Holds product details in static fields and reads the company and title of the executing assembly
 * from its attributes. When the attribute is absent or empty, the company falls back to the empty
 * string and the title falls back to the assembly file name. It also defines the states the window
 * can take at start.
 */
using System.IO;
using System.Reflection;

namespace App
{
    public static class AppInfo
    {
        public static string ProductName;

        public static string ProductVersion;

        public static string Company;

        public static string Copyright;

        public static string Title;

        public static string Description;

        public static string DataDirectory;

        public static string ExecutablePath;

        // Company stated in the assembly attributes.
        public static string GetCompanyAttribute()
        {
            object[] attributes = Assembly.GetExecutingAssembly().GetCustomAttributes(typeof(AssemblyCompanyAttribute), false);
            if (attributes.Length == 0)
            {
                // With no AssemblyCompanyAttribute present, callers get an empty string rather
                // than null.
                return string.Empty;
            }
            return ((AssemblyCompanyAttribute)attributes[0]).Company;
        }

        // Title stated in the assembly attributes, or the file name of the assembly.
        public static string GetAssemblyTitle()
        {
            object[] attributes = Assembly.GetExecutingAssembly().GetCustomAttributes(typeof(AssemblyTitleAttribute), false);
            if (attributes.Length > 0)
            {
                AssemblyTitleAttribute titleAttribute = (AssemblyTitleAttribute)attributes[0];
                // An attribute whose title is empty counts as missing and falls through to the
                // file name.
                if (titleAttribute.Title != "")
                {
                    return titleAttribute.Title;
                }
            }
            return Path.GetFileNameWithoutExtension(Assembly.GetExecutingAssembly().CodeBase);
        }

        // State of the software window when it is executed.
        public enum WindowStyle
        {
            /// <summary>
            /// The numbers are fixed, so a value stored or cast as an int maps back to the same
            /// state.
            /// </summary>
            Hidden = 0,
            Maximized = 1,
            Minimized = 2,
            MinimizedToTray = 3,
            Normal = 4,
        }
    }
}
