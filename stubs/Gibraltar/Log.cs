// Stands in for Gibraltar (Loupe) Agent: the Log calls the project makes, written to System.Diagnostics.Trace.
using System;
using System.Diagnostics;
using System.Globalization;

namespace Gibraltar.Agent
{
    /// <summary>
    /// Each call formats its message with the invariant culture and appends any exception as text,
    /// with the severity as the Trace category, rather than keeping a Loupe session log.
    /// </summary>
    public static class Log
    {
        public static void TraceVerbose(string format, params object[] args)
        {
            Write("Verbose", null, format, args);
        }

        public static void TraceVerbose(Exception exception, string format, params object[] args)
        {
            Write("Verbose", exception, format, args);
        }

        public static void TraceInformation(Exception exception, string format, params object[] args)
        {
            Write("Information", exception, format, args);
        }

        private static void Write(string severity, Exception exception, string format, object[] args)
        {
            string message = (args == null || args.Length == 0) ? format : string.Format(CultureInfo.InvariantCulture, format, args);
            if (exception != null)
                message += Environment.NewLine + exception;
            Trace.WriteLine(message, severity);
        }
    }
}
