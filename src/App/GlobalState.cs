using ab;
using System;
using System.Threading;
using System.Windows.Forms;

namespace App
{
    /// <summary>
    /// Two separate sets of state live here: the public fields HeldKey to Verbose, and the private
    /// Default fields behind the Get and Set methods. The methods never read or write the public
    /// fields, so assigning HeldKey leaves GetHeldKey unchanged, and the reverse.
    /// </summary>
    internal static class GlobalState
    {
        // Key that should be hold. Possibilities: CapsLock, NumLock.
        public static Keys HeldKey;

        // Status of the key that will be hold. Possibilities: On, Off
        public static Status HeldStatus;

        // Method that is used to detect change of the status. Possibilities: RegularCheck, CheckAfterNumLockKeyChange
        public static Method DetectionMethod;

        // Delay between regular checks in milliseconds.
        public static int DelayRegularCheck;

        // Delay in milliseconds before reaction on the change of the key status. Do not change the value if you do not know what the settings mean.
        public static int DelayCheckAfterKeyChange;

        // Delay in milliseconds during that are permited another reactions. Do not change the value if you do not know what the settings mean.
        public static int DelayPermitFollowing;

        public static int ExtraDelay1;

        public static int ExtraDelay2;

        public static int ExtraDelay3;

        public static int ExtraDelay4;

        public static int ExtraDelay5;

        public static int ExtraDelay6;

        // Define state of this software window when it is executed. Possibilities: Hidden, Maximized, Minimized, MinimizedToTray, Normal
        public static AppInfo.WindowStyle WindowStyle;

        // This means that you are agree with license and therefore you do not to be prompted by license prompt.
        public static bool LicenseIAgree;

        // Do not show wizard at the start of the software.
        public static bool NoWizard;

        // Verbose mode: Messages are printed to standard output.
        public static bool Verbose;

        // Key that should be hold. Possibilities: CapsLock, NumLock.
        private static Keys DefaultKey = Keys.NumLock;

        // Status of the key that will be hold. Possibilities: On, Off
        private static Status DefaultStatus = Status.On;

        // Method that is used to detect change of the status. Possibilities: RegularCheck, CheckAfterNumLockKeyChange
        private static Method DefaultMethod = Method.RegularCheck;

        // Delay between regular checks in milliseconds.
        private static int DefaultDelayRegularCheck = 20;

        // Delay in milliseconds before reaction on the change of the key status. Do not change the value if you do not know what the settings mean.
        private static int DefaultDelayCheckAfterKeyChangeBeforeReaction = 100;

        // Delay in milliseconds during that are permited another reactions. Do not change the value if you do not know what the settings mean.
        private static int DefaultDelayPermitFollowingReactions = 300;

        private static AppInfo.WindowStyle DefaultWindowStyle = AppInfo.WindowStyle.Normal;

        private static bool DefaultLicenseIAgree = false;

        private static bool DefaultNoWizard = false;

        private static bool DefaultVerbose = false;

        /// <summary>
        /// Public and static; this class neither starts nor joins the thread.
        /// </summary>
        public static Thread WorkerThread;

        public static readonly DateTime ReleaseDate = new DateTime(2014, 11, 29);

        public static readonly CommonDefauls DefaultHandler = new CommonDefauls();

        /// <summary>
        /// Starts as DateTime.Today, midnight of the current day rather than the moment of start,
        /// and keeps that value until SetStartupTime is called.
        /// </summary>
        private static DateTime DateTimeLastCheck = DateTime.Today;

        /// <summary>
        /// Returns the private default, NumLock until SetHeldKey is called, not the public HeldKey
        /// field.
        /// </summary>
        public static Keys GetHeldKey()
        {
            return DefaultKey;
        }

        public static void SetHeldKey(Keys key)
        {
            DefaultKey = key;
        }

        public static Status GetHeldStatus()
        {
            return DefaultStatus;
        }

        public static void SetHeldStatus(Status status)
        {
            DefaultStatus = status;
        }

        public static Method GetDetectionMethod()
        {
            return DefaultMethod;
        }

        public static void SetDetectionMethod(Method method)
        {
            DefaultMethod = method;
        }

        /// <summary>
        /// Starts at 20 ms, which gives about 50 checks a second.
        /// </summary>
        public static int GetDelayRegularCheck()
        {
            return DefaultDelayRegularCheck;
        }

        public static void SetDelayRegularCheck(int delay)
        {
            DefaultDelayRegularCheck = delay;
        }

        /// <summary>
        /// Starts at 100 ms. The permit window from GetDelayPermitFollowing starts at 300 ms, three
        /// times as long.
        /// </summary>
        public static int GetDelayCheckAfterKeyChange()
        {
            return DefaultDelayCheckAfterKeyChangeBeforeReaction;
        }

        public static void SetDelayCheckAfterKeyChange(int delay)
        {
            DefaultDelayCheckAfterKeyChangeBeforeReaction = delay;
        }

        public static int GetDelayPermitFollowing()
        {
            return DefaultDelayPermitFollowingReactions;
        }

        public static void SetDelayPermitFollowing(int delay)
        {
            DefaultDelayPermitFollowingReactions = delay;
        }

        public static AppInfo.WindowStyle GetWindowStyle()
        {
            return DefaultWindowStyle;
        }

        public static void SetWindowStyle(AppInfo.WindowStyle style)
        {
            DefaultWindowStyle = style;
        }

        public static bool GetLicenseIAgree()
        {
            return DefaultLicenseIAgree;
        }

        public static void SetLicenseIAgree(bool value)
        {
            DefaultLicenseIAgree = value;
        }

        public static bool GetNoWizard()
        {
            return DefaultNoWizard;
        }

        public static void SetNoWizard(bool value)
        {
            DefaultNoWizard = value;
        }

        public static bool GetVerbose()
        {
            return DefaultVerbose;
        }

        public static void SetVerbose(bool value)
        {
            DefaultVerbose = value;
        }

        public static DateTime GetStartupTime()
        {
            return DateTimeLastCheck;
        }

        public static void SetStartupTime(DateTime value)
        {
            DateTimeLastCheck = value;
        }

        /// <summary>
        /// Timing holds only static fields, so instances of the struct carry no data; read
        /// Timing.PrimaryDelay directly.
        /// </summary>
        public struct Timing
        {
            public static int PrimaryDelay;

            public static int SecondaryDelay;
        }
    }
}
