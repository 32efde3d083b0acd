// Stand-in for the parser state of version 1.9 of the CommandLine parser library, which the NuGet
// registry no longer serves.
using System.Collections.Generic;

namespace CommandLine
{
    /// <summary>
    /// State of the last parse: one message for each error, empty when the parse succeeded.
    /// </summary>
    public interface IParserState
    {
        IList<string> Errors { get; }
    }
}
