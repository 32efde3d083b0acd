// Stand-in for the option attribute of version 1.9 of the CommandLine parser library, which the
// NuGet registry no longer serves; it holds only what KeyHoldOptions uses.
using System;

namespace CommandLine
{
    /// <summary>
    /// Marks a property as the option -ShortName or --LongName.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property)]
    public sealed class OptionAttribute : Attribute
    {
        public OptionAttribute(char shortName, string longName)
        {
            this.ShortName = shortName;
            this.LongName = longName;
        }

        public char ShortName { get; private set; }

        public string LongName { get; private set; }

        public string HelpText { get; set; }

        // Value that the property gets when the option is left out.
        public object DefaultValue { get; set; }

        public bool Required { get; set; }
    }
}
