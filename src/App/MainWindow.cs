/*
 * Shows the held key, status and detection method, and a button that flips KeyHolder.Paused, which
 * the worker thread reads before every press; the window and tray icons switch between the run and
 * paused images to match. The window may start hidden: mayShow gates every SetVisibleCore call,
 * and ShowFromOutside lifts that gate when the tray icon is double-clicked or when a second start
 * of the program posts the registered message. Closing the window removes the tray icon.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace App
{
    /// <summary>
    /// The main window: shows what is held and pauses or resumes the holding; its tray icon shows it
    /// again. Closing it ends the program.
    /// </summary>
    internal sealed class MainWindow : Form
    {
        /// <summary>
        /// ShowWindow command that restores a minimized or maximized window to its normal size and
        /// place.
        /// </summary>
        private const int ShowWindowRestore = 9;

        /// <summary>
        /// Internal so tests can click it with PerformClick.
        /// </summary>
        internal readonly Button PauseButton = new Button();

        private readonly NotifyIcon trayIcon = new NotifyIcon();

        // Hidden and MinimizedToTray keep the window from being shown until it is asked for.
        private bool mayShow;

        public MainWindow()
        {
            AppInfo.WindowStyle style = GlobalState.GetWindowStyle();
            this.mayShow = style != AppInfo.WindowStyle.Hidden && style != AppInfo.WindowStyle.MinimizedToTray;
            // Any style other than these two leaves WindowState at its default, Normal.
            if (style == AppInfo.WindowStyle.Maximized || style == AppInfo.WindowStyle.Minimized)
            {
                this.WindowState = style == AppInfo.WindowStyle.Maximized ? FormWindowState.Maximized : FormWindowState.Minimized;
            }
            this.Text = AppInfo.Title;
            this.AutoSize = true;
            this.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            FlowLayoutPanel panel = new FlowLayoutPanel();
            panel.AutoSize = true;
            panel.FlowDirection = FlowDirection.TopDown;
            Label held = new Label();
            held.AutoSize = true;
            // Built once here, so later changes to GlobalState do not show in the label.
            held.Text = "Key: " + new KeysConverter().ConvertToString(GlobalState.GetHeldKey()) + "\nStatus: " + GlobalState.GetHeldStatus() + "\nMethod: " + GlobalState.GetDetectionMethod();
            this.PauseButton.Click += this.OnPauseClick;
            panel.Controls.Add(held);
            panel.Controls.Add(this.PauseButton);
            panel.Controls.Add(ImageButton("About", Resources.ButtonAbout, delegate { this.ShowAbout(); }));
            panel.Controls.Add(ImageButton("Help", Resources.ButtonHelp, delegate { MessageBox.Show(this, new CommandLine.Parser().GetHelpText(new KeyHoldOptions()), AppInfo.Title); }));
            this.Controls.Add(panel);
            this.trayIcon.Text = AppInfo.Title;
            // With Hidden there is no tray icon, so only the message from another start can show
            // the window.
            this.trayIcon.Visible = style != AppInfo.WindowStyle.Hidden;
            this.trayIcon.DoubleClick += delegate { this.ShowFromOutside(); };
            this.FormClosed += delegate { this.trayIcon.Dispose(); };
            // Sets the icons and button text from the current Paused value, which may already be
            // true.
            this.ShowHoldingState();
        }

        protected override void SetVisibleCore(bool value)
        {
            // The handle is made even while the window stays hidden, so that it gets the message.
            if (!this.IsHandleCreated)
            {
                this.CreateHandle();
            }
            // Application.Run shows the form through this method, so while mayShow is false the
            // form stays invisible yet keeps its message loop.
            base.SetVisibleCore(value && this.mayShow);
        }

        protected override void WndProc(ref Message m)
        {
            // Another start of the program asks this one to show itself.
            if (NativeMethods.RegisteredMessage != 0 && m.Msg == NativeMethods.RegisteredMessage)
            {
                this.ShowFromOutside();
            }
            base.WndProc(ref m);
        }

        private void ShowFromOutside()
        {
            // Set before Show, or SetVisibleCore would keep the window hidden.
            this.mayShow = true;
            this.Show();
            NativeMethods.ShowWindow(this.Handle, ShowWindowRestore);
            NativeMethods.SetForegroundWindow(this.Handle);
        }

        private static Button ImageButton(string text, Image image, EventHandler click)
        {
            Button button = new Button();
            button.AutoSize = true;
            button.Text = text;
            button.Image = image;
            button.TextImageRelation = TextImageRelation.ImageBeforeText;
            button.Click += click;
            return button;
        }

        // A small modal window with the program's details.
        private void ShowAbout()
        {
            // ShowDialog does not dispose the form, so the using block does once the dialog
            // closes.
            using (Form about = new Form())
            {
                about.Text = "About " + AppInfo.Title;
                about.AutoSize = true;
                about.AutoSizeMode = AutoSizeMode.GrowAndShrink;
                about.FormBorderStyle = FormBorderStyle.FixedDialog;
                FlowLayoutPanel panel = new FlowLayoutPanel();
                panel.AutoSize = true;
                PictureBox image = new PictureBox();
                image.Image = Resources.ImageAbout0;
                image.SizeMode = PictureBoxSizeMode.AutoSize;
                Label details = new Label();
                details.AutoSize = true;
                details.Text = string.Join("\n", AppInfo.Title, "Version " + AppInfo.ProductVersion, AppInfo.Company, AppInfo.Copyright, AppInfo.Description, "Released " + GlobalState.ReleaseDate.ToShortDateString());
                panel.Controls.Add(image);
                panel.Controls.Add(details);
                about.Controls.Add(panel);
                about.ShowDialog(this);
            }
        }

        private void OnPauseClick(object sender, EventArgs e)
        {
            // The worker reads this volatile flag in IsWrong, so a pause takes effect at its next
            // check, not during a sleep already begun.
            KeyHolder.Paused = !KeyHolder.Paused;
            this.ShowHoldingState();
        }

        private void ShowHoldingState()
        {
            this.Icon = KeyHolder.Paused ? Resources.IconPaused : Resources.IconRun;
            this.trayIcon.Icon = this.Icon;
            this.PauseButton.Text = KeyHolder.Paused ? "Resume" : "Pause";
        }
    }
}
