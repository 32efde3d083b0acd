/*
 * Checks that the Wizard form leaves global state and saved settings untouched on Cancel, and
 * writes its four fields to both on OK. A helper sets the same values each time, so only the
 * clicked button differs.
 */
using ab;
using System;
using System.Windows.Forms;
using Num_lock___Versions___2.Properties;
using Xunit;

namespace App.Tests
{
    public class WizardTests : IDisposable
    {
        public void Dispose()
        {
            // Reset runs after each test so that values saved by the OK path do not carry over
            // into other tests.
            Settings.Default.Reset();
        }

        [Fact]
        public void CancelLandsNothingAndOkLandsTheFieldsInGlobalStateAndSavedSettings()
        {
            GlobalState.SetHeldKey(Keys.NumLock);
            GlobalState.SetHeldStatus(Status.On);
            GlobalState.SetDelayPermitFollowing(300);
            GlobalState.SetNoWizard(false);
            Settings.Default.Reset();

            ChangeFieldsAndClick(false);

            Assert.Equal(Keys.NumLock, GlobalState.GetHeldKey());
            Assert.Equal(300, GlobalState.GetDelayPermitFollowing());
            // Reload rereads the stored settings, so the check sees what was saved rather than
            // in-memory values. After the Reset above, Key is still None because Cancel saved
            // nothing.
            Settings.Default.Reload();
            Assert.Equal(Keys.None, Settings.Default.Key);

            ChangeFieldsAndClick(true);

            Assert.Equal(Keys.CapsLock, GlobalState.GetHeldKey());
            Assert.Equal(Status.Off, GlobalState.GetHeldStatus());
            Assert.Equal(450, GlobalState.GetDelayPermitFollowing());
            Assert.True(GlobalState.GetNoWizard());
            Settings.Default.Reload();
            Assert.Equal(Keys.CapsLock, Settings.Default.Key);
            // The saved Status holds the enum's name as text.
            Assert.Equal("Off", Settings.Default.Status);
            Assert.Equal(450, Settings.Default.DelayPermitFollowingReactions);
            Assert.True(Settings.Default.NoWizard);
        }

        private static void ChangeFieldsAndClick(bool ok)
        {
            using (Wizard wizard = new Wizard())
            {
                wizard.Show();
                wizard.KeyField.SelectedItem = Keys.CapsLock;
                wizard.StatusField.SelectedItem = Status.Off;
                wizard.DelayPermitFollowingField.Value = 450;
                wizard.NoWizardField.Checked = true;
                (ok ? wizard.OkButton : wizard.CancelWizardButton).PerformClick();
            }
        }
    }
}
