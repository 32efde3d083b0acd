// Stand-in for the parser of version 1.9 of the CommandLine parser library, which the NuGet
// registry no longer serves: fills an options object from the arguments and builds its help text.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Reflection;
using System.Text;

namespace CommandLine
{
    public sealed class Parser
    {
        /// <summary>
        /// Fills the [Option] properties of options from args ("-k NumLock" or "--Key NumLock"; a
        /// bool is a flag with no value) and the [ParserState] property with the errors. Answers
        /// whether there were none.
        /// </summary>
        public bool ParseArguments(string[] args, object options)
        {
            ParserState state = new ParserState();
            List<PropertyInfo> given = new List<PropertyInfo>();
            foreach (PropertyInfo property in options.GetType().GetProperties())
            {
                OptionAttribute option = GetOption(property);
                if (option != null)
                {
                    property.SetValue(options, option.DefaultValue);
                }
            }
            for (int i = 0; i < args.Length; i++)
            {
                PropertyInfo property = FindOption(options.GetType(), args[i]);
                if (property == null)
                {
                    state.Errors.Add("Unknown option: " + args[i]);
                    continue;
                }
                Type type = Nullable.GetUnderlyingType(property.PropertyType) ?? property.PropertyType;
                object value = true;
                if (type != typeof(bool))
                {
                    if (i + 1 == args.Length)
                    {
                        state.Errors.Add("Option " + args[i] + " needs a value.");
                        break;
                    }
                    value = ConvertValue(type, args[++i]);
                    if (value == null)
                    {
                        state.Errors.Add("Option " + args[i - 1] + " does not take the value '" + args[i] + "'.");
                        continue;
                    }
                }
                property.SetValue(options, value);
                given.Add(property);
            }
            foreach (PropertyInfo property in options.GetType().GetProperties())
            {
                OptionAttribute option = GetOption(property);
                if (option != null && option.Required && !given.Contains(property))
                {
                    state.Errors.Add("Option --" + option.LongName + " is required.");
                }
                if (property.IsDefined(typeof(ParserStateAttribute), false))
                {
                    property.SetValue(options, state);
                }
            }
            return state.Errors.Count == 0;
        }

        /// <summary>
        /// One line for each option of the options object: its short and long name and its help
        /// text.
        /// </summary>
        public string GetHelpText(object options)
        {
            StringBuilder text = new StringBuilder();
            foreach (PropertyInfo property in options.GetType().GetProperties())
            {
                OptionAttribute option = GetOption(property);
                if (option != null)
                {
                    text.AppendLine(string.Format("  -{0}, --{1}: {2}", option.ShortName, option.LongName, option.HelpText));
                }
            }
            return text.ToString();
        }

        private static OptionAttribute GetOption(PropertyInfo property)
        {
            return (OptionAttribute)Attribute.GetCustomAttribute(property, typeof(OptionAttribute));
        }

        private static PropertyInfo FindOption(Type optionsType, string argument)
        {
            foreach (PropertyInfo property in optionsType.GetProperties())
            {
                OptionAttribute option = GetOption(property);
                if (option != null && (argument == "-" + option.ShortName || argument == "--" + option.LongName))
                {
                    return property;
                }
            }
            return null;
        }

        // An enum by its member name, an int as an int; null when the text is neither.
        private static object ConvertValue(Type type, string text)
        {
            if (type.IsEnum)
            {
                return Array.IndexOf(Enum.GetNames(type), text) >= 0 ? Enum.Parse(type, text) : null;
            }
            int number;
            return int.TryParse(text, NumberStyles.Integer, CultureInfo.InvariantCulture, out number) ? (object)number : null;
        }

        private sealed class ParserState : IParserState
        {
            private readonly List<string> errors = new List<string>();

            public IList<string> Errors
            {
                get
                {
                    return this.errors;
                }
            }
        }
    }
}
