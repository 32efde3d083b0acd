using ab;
using System;
using System.Threading;
using System.Windows.Forms;

namespace App
{
    /// <summary>
    /// The work of GlobalState.WorkerThread: holds GetHeldKey() at GetHeldStatus(), reading
    /// GlobalState's Get methods as it goes.
    /// </summary>
    internal static class KeyHolder
    {
        // keybd_event flag of a key that goes up.
        private const int KeyEventUp = 2;

        // Set by the pause button of the main window; while it is true nothing is pressed.
        public static volatile bool Paused;

        // Creates GlobalState.WorkerThread as a background thread and starts it.
        public static void Start()
        {
            GlobalState.WorkerThread = new Thread(Hold);
            GlobalState.WorkerThread.IsBackground = true;
            GlobalState.WorkerThread.Start();
        }

        private static void Hold()
        {
            while (true)
            {
                Thread.Sleep(GlobalState.GetDelayRegularCheck());
                if (!IsWrong())
                {
                    continue;
                }
                if (GlobalState.GetDetectionMethod() == Method.RegularCheck)
                {
                    Press();
                    continue;
                }
                // The state changed away from the wanted status: react once after a delay, then to
                // nothing for a while.
                Thread.Sleep(GlobalState.GetDelayCheckAfterKeyChange());
                if (IsWrong())
                {
                    Press();
                }
                Thread.Sleep(GlobalState.GetDelayPermitFollowing());
            }
        }

        // While paused, no state is wrong.
        private static bool IsWrong()
        {
            bool on = (NativeMethods.GetKeyState((int)GlobalState.GetHeldKey()) & 1) != 0;
            return !Paused && on != (GlobalState.GetHeldStatus() == Status.On);
        }

        // Presses the key once: down, then up.
        private static void Press()
        {
            Keys key = GlobalState.GetHeldKey();
            NativeMethods.keybd_event((byte)key, 0, 0, IntPtr.Zero);
            NativeMethods.keybd_event((byte)key, 0, KeyEventUp, IntPtr.Zero);
            if (GlobalState.GetVerbose())
            {
                Console.WriteLine("Pressed " + new KeysConverter().ConvertToString(key) + " to hold it " + GlobalState.GetHeldStatus() + ".");
            }
        }
    }
}
