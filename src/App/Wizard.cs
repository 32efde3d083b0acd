/*
 * Builds the start dialog as a two-column table of labels and fields, one row for each setting,
 * under a header image spanning both columns. The fields are field initializers, so they read
 * GlobalState when the Wizard is constructed, after ApplyArguments has run in Main. Pressing OK
 * runs OnOkClick, which copies every field into GlobalState and then the same values into
 * Settings.Default before saving, and the button's DialogResult closes the dialog. Cancel and Esc
 * close it without touching either.
 */
using ab;
using System;
using System.Collections;
using System.Linq;
using System.Windows.Forms;
using Num_lock___Versions___2.Properties;

namespace App
{
    /// <summary>
    /// The wizard of the start: one page with a field for each saved setting, filled from
    /// GlobalState. OK applies the fields to GlobalState and saves them; Cancel changes nothing.
    /// </summary>
    internal sealed class Wizard : Form
    {
        /// <summary>
        /// NumLock and CapsLock are always offered. Distinct drops the current key when it is one
        /// of them; otherwise the current key is added as a third item so that it can be selected.
        /// Example: a held key of Scroll gives NumLock, CapsLock, Scroll.
        /// </summary>
        internal readonly ComboBox KeyField = Choice(new object[] { Keys.NumLock, Keys.CapsLock, GlobalState.GetHeldKey() }.Distinct(), GlobalState.GetHeldKey());

        internal readonly ComboBox StatusField = Choice(Enum.GetValues(typeof(Status)), GlobalState.GetHeldStatus());

        internal readonly ComboBox MethodField = Choice(Enum.GetValues(typeof(Method)), GlobalState.GetDetectionMethod());

        internal readonly NumericUpDown DelayRegularCheckField = Number(GlobalState.GetDelayRegularCheck());

        internal readonly NumericUpDown DelayCheckAfterKeyChangeField = Number(GlobalState.GetDelayCheckAfterKeyChange());

        internal readonly NumericUpDown DelayPermitFollowingField = Number(GlobalState.GetDelayPermitFollowing());

        internal readonly ComboBox WindowStyleField = Choice(Enum.GetValues(typeof(AppInfo.WindowStyle)), GlobalState.GetWindowStyle());

        internal readonly CheckBox VerboseField = Check(GlobalState.GetVerbose());

        internal readonly CheckBox NoWizardField = Check(GlobalState.GetNoWizard());

        /// <summary>
        /// Form already has a CancelButton property; this button is assigned to it in the
        /// constructor.
        /// </summary>
        internal readonly Button OkButton = new Button();

        internal readonly Button CancelWizardButton = new Button();

        public Wizard()
        {
            this.Text = AppInfo.Title;
            this.AutoSize = true;
            this.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            TableLayoutPanel table = new TableLayoutPanel();
            table.AutoSize = true;
            // AddField adds a label and then a field, so with two columns each pair fills one row.
            table.ColumnCount = 2;
            PictureBox header = new PictureBox();
            header.Image = Resources.ImageHeader0;
            header.SizeMode = PictureBoxSizeMode.AutoSize;
            table.Controls.Add(header);
            table.SetColumnSpan(header, 2);
            // Keys.CapsLock would show as its other name, Capital.
            this.KeyField.FormattingEnabled = true;
            // Only the shown text changes; the items stay Keys values, which OnOkClick casts back.
            this.KeyField.Format += delegate(object sender, ListControlConvertEventArgs e) { e.Value = new KeysConverter().ConvertToString(e.ListItem); };
            AddField(table, "Key", this.KeyField);
            AddField(table, "Status", this.StatusField);
            AddField(table, "Method", this.MethodField);
            AddField(table, "Delay between regular checks (ms)", this.DelayRegularCheckField);
            AddField(table, "Delay before reaction on a change (ms)", this.DelayCheckAfterKeyChangeField);
            AddField(table, "Delay without further reactions (ms)", this.DelayPermitFollowingField);
            AddField(table, "Window style", this.WindowStyleField);
            AddField(table, "Print all messages to standard output", this.VerboseField);
            AddField(table, "Do not show the wizard at start", this.NoWizardField);
            this.OkButton.Text = "OK";
            // This makes a click close the modal dialog with OK; the applying and saving is done
            // by the Click handler.
            this.OkButton.DialogResult = DialogResult.OK;
            this.OkButton.Click += this.OnOkClick;
            this.CancelWizardButton.Text = "Cancel";
            this.CancelWizardButton.DialogResult = DialogResult.Cancel;
            table.Controls.Add(this.OkButton);
            table.Controls.Add(this.CancelWizardButton);
            // Enter presses OK and Esc presses Cancel.
            this.AcceptButton = this.OkButton;
            this.CancelButton = this.CancelWizardButton;
            this.Controls.Add(table);
        }

        private void OnOkClick(object sender, EventArgs e)
        {
            GlobalState.SetHeldKey((Keys)this.KeyField.SelectedItem);
            GlobalState.SetHeldStatus((Status)this.StatusField.SelectedItem);
            GlobalState.SetDetectionMethod((Method)this.MethodField.SelectedItem);
            // Minimum and Maximum are the int range, so the decimal value always fits the cast.
            GlobalState.SetDelayRegularCheck((int)this.DelayRegularCheckField.Value);
            GlobalState.SetDelayCheckAfterKeyChange((int)this.DelayCheckAfterKeyChangeField.Value);
            GlobalState.SetDelayPermitFollowing((int)this.DelayPermitFollowingField.Value);
            GlobalState.SetWindowStyle((AppInfo.WindowStyle)this.WindowStyleField.SelectedItem);
            GlobalState.SetVerbose(this.VerboseField.Checked);
            GlobalState.SetNoWizard(this.NoWizardField.Checked);
            Settings settings = Settings.Default;
            settings.Key = GlobalState.GetHeldKey();
            // Status, Method and window style are saved as member names, which the start reads
            // back only when they still name a member; Key is saved as a Keys value. LicenseIAgree
            // is not written here.
            settings.Status = GlobalState.GetHeldStatus().ToString();
            settings.Method = GlobalState.GetDetectionMethod().ToString();
            settings.DelayRegularCheck = GlobalState.GetDelayRegularCheck();
            settings.DelayCheckAfterKeyChangeBeforeReaction = GlobalState.GetDelayCheckAfterKeyChange();
            settings.DelayPermitFollowingReactions = GlobalState.GetDelayPermitFollowing();
            settings.SoftwareWindowStyle = GlobalState.GetWindowStyle().ToString();
            settings.Verbose = GlobalState.GetVerbose();
            settings.NoWizard = GlobalState.GetNoWizard();
            settings.Save();
        }

        private static void AddField(TableLayoutPanel table, string text, Control field)
        {
            Label label = new Label();
            label.AutoSize = true;
            label.Text = text;
            table.Controls.Add(label);
            table.Controls.Add(field);
        }

        // A drop-down list of the values with the current one selected.
        private static ComboBox Choice(IEnumerable values, object current)
        {
            ComboBox field = new ComboBox();
            field.DropDownStyle = ComboBoxStyle.DropDownList;
            foreach (object value in values)
            {
                field.Items.Add(value);
            }
            // Matched by Equals against the boxed items.
            field.SelectedItem = current;
            return field;
        }

        // A delay takes any int, as the options do.
        private static NumericUpDown Number(int value)
        {
            NumericUpDown field = new NumericUpDown();
            // Minimum and Maximum are widened before Value is set, since the default range of 0 to
            // 100 would reject a value such as 1000.
            field.Minimum = int.MinValue;
            field.Maximum = int.MaxValue;
            field.Value = value;
            return field;
        }

        private static CheckBox Check(bool value)
        {
            CheckBox field = new CheckBox();
            field.Checked = value;
            return field;
        }
    }
}
