using System;
using System.Collections.Generic;

namespace MiviTro.Professional.vdCommandLine
{
    /// <summary>
    /// The texts the command line shows, by key (the popup's title "Commands", the default prompt, ...).
    /// </summary>
    internal static class GlobalizedDictionary
    {
        internal static readonly Dictionary<string, string> Dictionary = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase)
        {
            { "Commands", "Commands" },
            { "Command", "Command:" },
            { "Cancel", "*Cancel*" },
            { "UnknownCommand", "Unknown command \"{0}\"." },
        };
    }
}
