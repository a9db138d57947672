using System;

namespace Common.Helpers
{
    /// <summary>
    /// Writes the launcher's log lines to the console: messages to standard output, errors to
    /// standard error.
    /// </summary>
    public static class LoggingHelper
    {
        public static void LogMessage(string message, params object[] args)
        {
            Console.WriteLine(message, args);
        }

        public static void LogError(string message)
        {
            Console.Error.WriteLine(message);
        }
    }
}
