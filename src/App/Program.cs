/*
 * Starts the program: a named mutex lets one instance run, and a later start only posts the
 * registered message, which the running main window answers by showing itself, and then exits. The
 * first instance fills GlobalState from command-line options and saved settings, fills AppInfo,
 * asks for the license once, shows the wizard unless turned off, then starts the key-holding
 * worker and runs the main window until it closes. Every path returns ResultCode.
 */
using System;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Num_lock___Versions___2.Properties;

namespace App
{
    public static partial class Bootstrap
    {
        // Names the mutex and the window message of the program.
        private const string InstanceName = "Num_lock___Versions___2";

        /// <summary>
        /// The HWND_BROADCAST handle: a message posted to it reaches every top-level window, and
        /// only this program's main window acts on the registered message.
        /// </summary>
        private static readonly IntPtr BroadcastWindow = new IntPtr(0xFFFF);

        /// <summary>
        /// Windows Forms windows and dialogs need a single-threaded apartment.
        /// </summary>
        [STAThread]
        public static int Main(string[] args)
        {
            bool createdNew;
            // The mutex is created owned and kept in a static field for the life of the process,
            // so its name stays taken while this instance runs.
            mutex = new Mutex(true, InstanceName, out createdNew);
            // Both instances register the same name and so get the same message number.
            NativeMethods.RegisteredMessage = NativeMethods.RegisterWindowMessage(InstanceName);
            if (!createdNew)
            {
                // Another instance runs: its main window shows itself on the message.
                NativeMethods.PostMessage(BroadcastWindow, NativeMethods.RegisteredMessage, IntPtr.Zero, IntPtr.Zero);
                return ResultCode;
            }
            if (!ApplyArguments(args))
            {
                return ResultCode;
            }
            // Must come before the license question and the wizard, whose titles come from
            // AppInfo.Title.
            FillAppInfo();
            if (!GlobalState.GetLicenseIAgree())
            {
                if (MessageBox.Show("Do you agree with the license of this software?", AppInfo.Title, MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                {
                    return ResultCode;
                }
                // Saved so that the next start reads LicenseIAgree as true in ApplyArguments and
                // skips the question.
                GlobalState.SetLicenseIAgree(true);
                Settings.Default.LicenseIAgree = true;
                Settings.Default.Save();
            }
            if (!GlobalState.GetNoWizard())
            {
                using (Wizard wizard = new Wizard())
                {
                    // The dialog result is ignored: OK has already applied and saved the fields,
                    // and Cancel leaves GlobalState as ApplyArguments set it.
                    wizard.ShowDialog();
                }
            }
            // Printed after the wizard, so it shows the values the worker will use.
            if (GlobalState.GetVerbose())
            {
                Console.WriteLine("Key: {0}, Status: {1}, Method: {2}, DelayRegularCheck: {3}, DelayCheckAfterKeyChangeBeforeReaction: {4}, DelayPermitFollowingReactions: {5}, SoftwareWindowStyle: {6}",
                    new KeysConverter().ConvertToString(GlobalState.GetHeldKey()), GlobalState.GetHeldStatus(), GlobalState.GetDetectionMethod(), GlobalState.GetDelayRegularCheck(),
                    GlobalState.GetDelayCheckAfterKeyChange(), GlobalState.GetDelayPermitFollowing(), GlobalState.GetWindowStyle());
            }
            // The worker is a background thread, so it ends when Application.Run returns and Main
            // exits.
            KeyHolder.Start();
            Application.Run(new MainWindow());
            return ResultCode;
        }

        /// <summary>
        /// Parses args and sets GlobalState from the options that were given, else from the saved
        /// settings, else leaves its built-in default. On a parse error it prints the errors and the
        /// help text and answers false.
        /// </summary>
        internal static bool ApplyArguments(string[] args)
        {
            KeyHoldOptions options = new KeyHoldOptions();
            CommandLine.Parser parser = new CommandLine.Parser();
            if (!parser.ParseArguments(args, options))
            {
                // LastParserState is the property that Parser fills through the ParserState
                // attribute.
                foreach (string error in options.LastParserState.Errors)
                {
                    Console.WriteLine(error);
                }
                Console.WriteLine(parser.GetHelpText(options));
                return false;
            }
            Settings settings = Settings.Default;
            // Keys.None in the settings counts as not saved. Example: with -k CapsLock the key is
            // CapsLock whatever is saved; with no option and a saved None, the current key stays.
            GlobalState.SetHeldKey(Choose(options.Key, settings.Key, Keys.None, GlobalState.GetHeldKey()));
            GlobalState.SetHeldStatus(Choose(options.Status, settings.Status, GlobalState.GetHeldStatus()));
            GlobalState.SetDetectionMethod(Choose(options.Method, settings.Method, GlobalState.GetDetectionMethod()));
            // A saved delay of 0 counts as not saved: with no option, a saved 70 gives 70, while a
            // saved 0 keeps the current value.
            GlobalState.SetDelayRegularCheck(Choose(options.DelayRegularCheck, settings.DelayRegularCheck, 0, GlobalState.GetDelayRegularCheck()));
            GlobalState.SetDelayCheckAfterKeyChange(Choose(options.DelayCheckAfterKeyChangeBeforeReaction, settings.DelayCheckAfterKeyChangeBeforeReaction, 0, GlobalState.GetDelayCheckAfterKeyChange()));
            GlobalState.SetDelayPermitFollowing(Choose(options.DelayPermitFollowingReactions, settings.DelayPermitFollowingReactions, 0, GlobalState.GetDelayPermitFollowing()));
            GlobalState.SetWindowStyle(Choose(options.SoftwareWindowStyle, settings.SoftwareWindowStyle, GlobalState.GetWindowStyle()));
            // Each flag is true when the option, the saved setting or the current value is true.
            GlobalState.SetLicenseIAgree(options.LicenseIAgree || settings.LicenseIAgree || GlobalState.GetLicenseIAgree());
            GlobalState.SetNoWizard(options.NoWizard || settings.NoWizard || GlobalState.GetNoWizard());
            GlobalState.SetVerbose(options.Verbose || settings.Verbose || GlobalState.GetVerbose());
            return true;
        }

        // The option where it was given, else the saved value where one was saved, else current.
        private static T Choose<T>(T? option, T saved, T unsaved, T current) where T : struct
        {
            return option ?? (!saved.Equals(unsaved) ? saved : current);
        }

        // The option where it was given, else the saved text where it names a member of T, else current.
        private static T Choose<T>(T? option, string saved, T current) where T : struct
        {
            if (option.HasValue)
            {
                return option.Value;
            }
            // Matching names first keeps unknown text such as "Sometimes", a number written as
            // text, or null from reaching Enum.Parse; the match is case-sensitive.
            return Array.IndexOf(Enum.GetNames(typeof(T)), saved) >= 0 ? (T)Enum.Parse(typeof(T), saved) : current;
        }

        // Fills AppInfo from Application and from the assembly's attributes.
        private static void FillAppInfo()
        {
            Assembly assembly = Assembly.GetExecutingAssembly();
            AssemblyCopyrightAttribute copyright = (AssemblyCopyrightAttribute)Attribute.GetCustomAttribute(assembly, typeof(AssemblyCopyrightAttribute));
            AssemblyDescriptionAttribute description = (AssemblyDescriptionAttribute)Attribute.GetCustomAttribute(assembly, typeof(AssemblyDescriptionAttribute));
            AppInfo.ProductName = Application.ProductName;
            AppInfo.ProductVersion = Application.ProductVersion;
            AppInfo.Company = AppInfo.GetCompanyAttribute();
            // A missing attribute gives an empty string rather than null.
            AppInfo.Copyright = copyright != null ? copyright.Copyright : string.Empty;
            AppInfo.Title = AppInfo.GetAssemblyTitle();
            AppInfo.Description = description != null ? description.Description : string.Empty;
            AppInfo.DataDirectory = Application.UserAppDataPath;
            AppInfo.ExecutablePath = Application.ExecutablePath;
        }
    }
}
