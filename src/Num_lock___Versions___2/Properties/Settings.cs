/*
 * Stores the user's choices between runs through ApplicationSettingsBase. Each property reads and
 * writes a named entry through the base indexer, and each value is kept per user because of
 * UserScopedSetting. Key and the delays are typed. Status, Method and SoftwareWindowStyle are kept
 * as text, so callers must convert them to and from their enums. Until a value has been saved, the
 * DefaultSettingValue text is converted and returned: Keys.None, 0 for the delays, false for the
 * flags.
 */
namespace Num_lock___Versions___2.Properties {
    
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "12.0.0.0")]
    internal sealed class Settings : global::System.Configuration.ApplicationSettingsBase {

        /// <summary>
        /// Created once, when the type is first used. Synchronized wraps the instance so that calls
        /// from several threads are serialized.
        /// </summary>
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));

        /// <summary>
        /// Empty body: no setting change is checked or refused here.
        /// </summary>
        private void SettingChangingEventHandler(object sender, global::System.Configuration.SettingChangingEventArgs e)
        {
        }

        /// <summary>
        /// Empty body: a save is never cancelled here.
        /// </summary>
        private void SettingsSavingEventHandler(object sender, global::System.ComponentModel.CancelEventArgs e)
        {
        }

        /// <summary>
        /// Returns the same shared instance on every call. Setters change only memory until Save is
        /// called on it.
        /// </summary>
        public static Settings Default
        {
            get
            {
                return defaultInstance;
            }
        }

        /// <summary>
        /// Until a key has been saved, "None" becomes Keys.None.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("None")]
        public global::System.Windows.Forms.Keys Key
        {
            get
            {
                // The indexer returns object, and unboxing it to Keys throws if the stored entry
                // has another type.
                return ((global::System.Windows.Forms.Keys)(this["Key"]));
            }
            set
            {
                this["Key"] = value;
            }
        }

        /// <summary>
        /// Text form of the status, unlike the enum in KeyHoldOptions.Status.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string Status
        {
            get
            {
                return ((string)(this["Status"]));
            }
            set
            {
                this["Status"] = value;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string Method
        {
            get
            {
                return ((string)(this["Method"]));
            }
            set
            {
                this["Method"] = value;
            }
        }

        /// <summary>
        /// The default "0" means a fresh profile reads 0 ms here, not the GlobalState default of 20
        /// ms.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int DelayRegularCheck
        {
            get
            {
                // Unboxes the stored value to int, so the entry must hold an int.
                return ((int)(this["DelayRegularCheck"]));
            }
            set
            {
                this["DelayRegularCheck"] = value;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int DelayCheckAfterKeyChangeBeforeReaction
        {
            get
            {
                return ((int)(this["DelayCheckAfterKeyChangeBeforeReaction"]));
            }
            set
            {
                this["DelayCheckAfterKeyChangeBeforeReaction"] = value;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int DelayPermitFollowingReactions
        {
            get
            {
                return ((int)(this["DelayPermitFollowingReactions"]));
            }
            set
            {
                this["DelayPermitFollowingReactions"] = value;
            }
        }

        /// <summary>
        /// A window style name kept as text, for example "Normal". Parsing it back is left to the
        /// caller.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string SoftwareWindowStyle
        {
            get
            {
                return ((string)(this["SoftwareWindowStyle"]));
            }
            set
            {
                this["SoftwareWindowStyle"] = value;
            }
        }

        /// <summary>
        /// The text "False" is converted to false when no value has been saved.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool LicenseIAgree
        {
            get
            {
                return ((bool)(this["LicenseIAgree"]));
            }
            set
            {
                this["LicenseIAgree"] = value;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool NoWizard
        {
            get
            {
                return ((bool)(this["NoWizard"]));
            }
            set
            {
                this["NoWizard"] = value;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool Verbose
        {
            get
            {
                return ((bool)(this["Verbose"]));
            }
            set
            {
                this["Verbose"] = value;
            }
        }
    }
}
