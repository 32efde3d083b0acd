/*
 * Tests the start: ApplyArguments choosing between options, saved settings and current values, and
 * Main ending on a bad option value. Dispose reloads Settings.Default, dropping the values a test
 * set but did not save.
 */
using ab;
using System;
using System.IO;
using System.Windows.Forms;
using Num_lock___Versions___2.Properties;
using Xunit;

// GlobalState, Settings.Default and the X keyboard are shared by all tests.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace App.Tests
{
    public class StartTests : IDisposable
    {
        public void Dispose()
        {
            Settings.Default.Reload();
        }

        [Fact]
        public void OptionsThenSavedSettingsThenDefaultsLandInGlobalState()
        {
            GlobalState.SetHeldKey(Keys.NumLock);
            GlobalState.SetHeldStatus(Status.On);
            GlobalState.SetDetectionMethod(Method.RegularCheck);
            GlobalState.SetDelayRegularCheck(20);
            GlobalState.SetDelayCheckAfterKeyChange(100);
            GlobalState.SetWindowStyle(AppInfo.WindowStyle.Normal);
            // Each saved value hits one case: the None key and the 0 delay count as unsaved, "Off"
            // is a valid name and wins, "Sometimes" names no Method so RegularCheck stays, and 70
            // and Minimized lose to the options.
            Settings.Default.Key = Keys.None;
            Settings.Default.Status = "Off";
            Settings.Default.Method = "Sometimes";
            Settings.Default.DelayRegularCheck = 70;
            Settings.Default.DelayCheckAfterKeyChangeBeforeReaction = 0;
            Settings.Default.SoftwareWindowStyle = "Minimized";
            Settings.Default.Verbose = true;

            Assert.True(Bootstrap.ApplyArguments(new[] { "-k", "CapsLock", "--DelayRegularCheck", "50", "-w", "Hidden" }));

            Assert.Equal(Keys.CapsLock, GlobalState.GetHeldKey());
            Assert.Equal(50, GlobalState.GetDelayRegularCheck());
            Assert.Equal(AppInfo.WindowStyle.Hidden, GlobalState.GetWindowStyle());
            Assert.Equal(Status.Off, GlobalState.GetHeldStatus());
            // Verbose comes only from the saved true.
            Assert.True(GlobalState.GetVerbose());
            Assert.Equal(Method.RegularCheck, GlobalState.GetDetectionMethod());
            Assert.Equal(100, GlobalState.GetDelayCheckAfterKeyChange());
        }

        [Fact]
        public void BadValueIsReportedWithTheHelpAndEndsTheStart()
        {
            GlobalState.SetHeldStatus(Status.On);
            TextWriter console = Console.Out;
            StringWriter output = new StringWriter();
            Console.SetOut(output);
            try
            {
                // The parse fails on Foo, so Main returns before any window; -s Off is parsed but
                // never applied, so Status stays On.
                Assert.Equal(0, Bootstrap.Main(new[] { "-s", "Off", "--Key", "Foo" }));
            }
            finally
            {
                Console.SetOut(console);
            }

            Assert.Contains("'Foo'", output.ToString());
            // The help line is built from the short name, long name and help text of the Key
            // option.
            Assert.Contains("-k, --Key: Key that should be hold.", output.ToString());
            Assert.Equal(Status.On, GlobalState.GetHeldStatus());
        }
    }
}
