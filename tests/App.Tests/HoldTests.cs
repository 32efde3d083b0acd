/*
 * Checks KeyHolder against a real X display: each test sets GlobalState to hold NumLock on with 20
 * ms regular checks, switches NumLock from outside and polls its state. The worker thread is
 * static and started once for all tests, so Dispose pauses it rather than stopping it.
 */
using ab;
using System;
using System.Diagnostics;
using System.Drawing;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace App.Tests
{
    /// <summary>
    /// Runs under Xvfb: NumLock is switched from outside with xdotool and read with xset.
    /// </summary>
    public class HoldTests : IDisposable
    {
        public HoldTests()
        {
            GlobalState.SetHeldKey(Keys.NumLock);
            GlobalState.SetHeldStatus(Status.On);
            GlobalState.SetDelayRegularCheck(20);
            GlobalState.SetWindowStyle(AppInfo.WindowStyle.Normal);
            KeyHolder.Paused = false;
            // A second Start would add a second worker pressing the same key.
            if (GlobalState.WorkerThread == null)
            {
                KeyHolder.Start();
            }
        }

        public void Dispose()
        {
            // Pausing keeps the shared worker from pressing NumLock while other tests run.
            KeyHolder.Paused = true;
        }

        [Fact]
        public void RegularCheckSwitchesNumLockBackOn()
        {
            GlobalState.SetDetectionMethod(Method.RegularCheck);
            // Waiting first makes sure the test starts with NumLock on.
            Assert.True(WaitForNumLockOn());

            Run("xdotool", "key Num_Lock");

            Assert.True(WaitForNumLockOn());
        }

        [Fact]
        public void CheckAfterKeyChangeReactsOnlyAfterItsDelay()
        {
            GlobalState.SetDetectionMethod(Method.CheckAfterNumLockKeyChange);
            // With a 1000 ms delay, the worker must not have reacted 300 ms after the switch, and
            // it must react within the 3000 ms wait.
            GlobalState.SetDelayCheckAfterKeyChange(1000);
            Assert.True(WaitForNumLockOn());

            Run("xdotool", "key Num_Lock");
            Thread.Sleep(300);

            Assert.False(IsNumLockOn());
            Assert.True(WaitForNumLockOn());
        }

        [Fact]
        public void PauseStopsHoldingAndShowsIconPausedUntilResume()
        {
            GlobalState.SetDetectionMethod(Method.RegularCheck);
            Assert.True(WaitForNumLockOn());
            using (MainWindow window = new MainWindow())
            {
                window.Show();
                // While paused, the worker leaves NumLock off after the switch.
                window.PauseButton.PerformClick();
                Run("xdotool", "key Num_Lock");
                Thread.Sleep(300);

                Assert.False(IsNumLockOn());
                Assert.Equal(Pixel(Resources.IconPaused), Pixel(window.Icon));

                window.PauseButton.PerformClick();

                Assert.True(WaitForNumLockOn());
                Assert.Equal(Pixel(Resources.IconRun), Pixel(window.Icon));
            }
        }

        private static Color Pixel(Icon icon)
        {
            // Icons are compared by the color of one pixel at 8,8 of their bitmaps.
            return icon.ToBitmap().GetPixel(8, 8);
        }

        private static bool IsNumLockOn()
        {
            return Regex.IsMatch(Run("xset", "q"), @"Num Lock:\s+on");
        }

        private static bool WaitForNumLockOn()
        {
            // Polls every 20 ms and gives up after about 3000 ms.
            Stopwatch watch = Stopwatch.StartNew();
            while (!IsNumLockOn())
            {
                if (watch.ElapsedMilliseconds > 3000)
                {
                    return false;
                }
                Thread.Sleep(20);
            }
            return true;
        }

        private static string Run(string program, string arguments)
        {
            ProcessStartInfo start = new ProcessStartInfo(program, arguments);
            start.UseShellExecute = false;
            start.RedirectStandardOutput = true;
            using (Process process = Process.Start(start))
            {
                // Output is read to its end before WaitForExit, so a full pipe cannot block the
                // child process.
                string output = process.StandardOutput.ReadToEnd();
                process.WaitForExit();
                return output;
            }
        }
    }
}
