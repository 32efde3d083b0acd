/*
 * Receives the command line options filled in by the CommandLine parser library. Each option is a
 * property marked with a short letter and a long name. The key, status, method, delays and window
 * style are nullable and start as null, so a caller can tell "not given" apart from a given value
 * and fall back to another source. The three bool options start false and become true only when
 * their switch appears. The parser also stores its own state in LastParserState, which is where a
 * failed parse can be examined.
 */
using ab;
using System.Windows.Forms;

namespace App
{
    /// <summary>
    /// Command line options of the software.
    /// </summary>
    public sealed class KeyHoldOptions
    {
        //////////////
        // Settings //
        //////////////
        #region Settings

        // Key that should be hold. Possibilities: CapsLock, NumLock.
        private Keys? key = null;

        // Status of the key that will be hold. Possibilities: On, Off
        private Status? status = null;

        // Method that is used to detect change of the status. Possibilities: RegularCheck, CheckAfterNumLockKeyChange
        private Method? method = null;

        // Delay in milliseconds.
        private int? delayRegularCheck = null;

        // Delay in milliseconds.
        private int? delayCheckAfterKeyChangeBeforeReaction = null;

        // Delay in milliseconds.
        private int? delayPermitFollowingReactions = null;

        // Define state of this software window when it is executed. Possibilities: Hidden, Maximized, Minimized, MinimizedToTray, Normal
        private AppInfo.WindowStyle? softwareWindowStyle = null;

        // This means that you are agree with license and therefore you do not to be prompted by license prompt.
        private bool licenseIAgree = false;

        // Do not show wizard?
        private bool noWizard = false;

        // Verbose mode: Messages are printed to standard output.
        private bool verbose = false;

        /// <summary>
        /// Null until the parser assigns it through the ParserStateAttribute property below.
        /// </summary>
        private CommandLine.IParserState lastParserState = null;
        #endregion

        #region Methods

        /// <summary>
        /// For example, "-k CapsLock" or "--Key CapsLock" sets this to Keys.CapsLock. When the
        /// option is left out, it stays null.
        /// </summary>
        [CommandLine.OptionAttribute('k', "Key", HelpText = "Key that should be hold. Possibilities: CapsLock, NumLock", DefaultValue = null, Required = false)]
        public Keys? Key
        {
            get
            {
                return this.key;
            }
            set
            {
                this.key = value;
            }
        }

        /// <summary>
        /// Read from "-s" or "--Status". The text must name a value of the Status type.
        /// </summary>
        [CommandLine.OptionAttribute('s', "Status", HelpText = "Status of the key that will be hold. Possibilities: On, Off", DefaultValue = null, Required = false)]
        public Status? Status
        {
            get
            {
                return this.status;
            }
            set
            {
                this.status = value;
            }
        }

        /// <summary>
        /// Read from "-m" or "--Method". Null means the caller keeps its own detection method.
        /// </summary>
        [CommandLine.OptionAttribute('m', "Method", HelpText = "Method that is used to detect change of the status. Possibilities: RegularCheck, CheckAfterNumLockKeyChange", DefaultValue = null, Required = false)]
        public Method? Method
        {
            get
            {
                return this.method;
            }
            set
            {
                this.method = value;
            }
        }

        /// <summary>
        /// For example, "-d 20" gives 20 ms between checks. No range is enforced here, so zero or
        /// negative numbers pass through to the caller.
        /// </summary>
        [CommandLine.OptionAttribute('d', "DelayRegularCheck", HelpText = "Delay between regular checks in milliseconds.", DefaultValue = null, Required = false)]
        public int? DelayRegularCheck
        {
            get
            {
                return this.delayRegularCheck;
            }
            set
            {
                this.delayRegularCheck = value;
            }
        }

        /// <summary>
        /// Read from "-e"; like the other delays, it has no bounds check in this class.
        /// </summary>
        [CommandLine.OptionAttribute('e', "DelayCheckAfterKeyChangeBeforeReaction", HelpText = "Delay in milliseconds before reaction on the change of the key status. Do not change the value if you do not know what the settings mean.", DefaultValue = null, Required = false)]
        public int? DelayCheckAfterKeyChangeBeforeReaction
        {
            get
            {
                return this.delayCheckAfterKeyChangeBeforeReaction;
            }
            set
            {
                this.delayCheckAfterKeyChangeBeforeReaction = value;
            }
        }

        /// <summary>
        /// Read from "-f"; the value is in milliseconds and is passed on as given.
        /// </summary>
        [CommandLine.OptionAttribute('f', "DelayPermitFollowingReactions", HelpText = "Delay in milliseconds during that are permited another reactions. Do not change the value if you do not know what the settings mean.", DefaultValue = null, Required = false)]
        public int? DelayPermitFollowingReactions
        {
            get
            {
                return this.delayPermitFollowingReactions;
            }
            set
            {
                this.delayPermitFollowingReactions = value;
            }
        }

        /// <summary>
        /// For example, "-w MinimizedToTray" maps to AppInfo.WindowStyle.MinimizedToTray.
        /// </summary>
        [CommandLine.OptionAttribute('w', "SoftwareWindowStyle", HelpText = "Define state of this software window when it is executed. Possibilities: Hidden, Maximized, Minimized, MinimizedToTray, Normal", DefaultValue = null, Required = false)]
        public AppInfo.WindowStyle? SoftwareWindowStyle
        {
            get
            {
                return this.softwareWindowStyle;
            }
            set
            {
                this.softwareWindowStyle = value;
            }
        }

        /// <summary>
        /// A switch with no value: "-l" alone sets it to true.
        /// </summary>
        [CommandLine.OptionAttribute('l', "LicenseIAgree", HelpText = "This means that you are agree with license and therefore you do not to be prompted by license prompt..", DefaultValue = false, Required = false)]
        public bool LicenseIAgree
        {
            get
            {
                return this.licenseIAgree;
            }
            set
            {
                this.licenseIAgree = value;
            }
        }

        /// <summary>
        /// The short letter is 'z', not 'n'. Scripts must use "-z" or "--NoWizard".
        /// </summary>
        [CommandLine.OptionAttribute('z', "NoWizard", HelpText = "Do not show wizard at the start.", DefaultValue = false, Required = false)]
        public bool NoWizard
        {
            get
            {
                return this.noWizard;
            }
            set
            {
                this.noWizard = value;
            }
        }

        /// <summary>
        /// "-v" or "--Verbose" turns it on; it defaults to false.
        /// </summary>
        [CommandLine.OptionAttribute('v', "Verbose", HelpText = "Prints all messages to standard output.", DefaultValue = false, Required = false)]
        public bool Verbose
        {
            get
            {
                return this.verbose;
            }
            set
            {
                this.verbose = value;
            }
        }

        /// <summary>
        /// The parser writes its state here during parsing. A class can carry only one property
        /// with this attribute.
        /// </summary>
        [CommandLine.ParserStateAttribute()]
        public CommandLine.IParserState LastParserState
        {
            get
            {
                return this.lastParserState;
            }
            set
            {
                this.lastParserState = value;
            }
        }


        #endregion
    }
}
