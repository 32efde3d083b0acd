// Stand-in for the parser state attribute of version 1.9 of the CommandLine parser library, which
// the NuGet registry no longer serves.
using System;

namespace CommandLine
{
    /// <summary>
    /// Marks the IParserState property that Parser fills with the state of the last parse.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property)]
    public sealed class ParserStateAttribute : Attribute
    {
    }
}
