/*
 * Holds the fixed log texts as compile-time constants, so the launcher and the tests compare
 * exactly the same strings. Texts with {0} or {1} are composite format strings, filled by
 * string.Format or by a Console.WriteLine overload that takes arguments.
 */
namespace Common.Resources
{
    /// <summary>
    /// Texts the launcher logs; {0} and {1} stand for the arguments passed on.
    /// </summary>
    public static class LogResource
    {
        public const string SystemStarted = "System started.";
        public const string SystemStopped = "System stopped.";
        /// <summary>
        /// The tests expect this text when the launcher gets zero words or three words.
        /// </summary>
        public const string InvalidArgumentsPassed = "Invalid arguments passed.";

        public const string EdiArgumentsPassed = "EDI exporter arguments passed: {0}";
        public const string EdiSystemStarted = "EDI exporter started.";
        public const string EdiSystemFailedStart = "EDI exporter failed to start.";

        public const string AS400ArgumentsPassed = "AS400 exporter arguments passed: {0}";
        public const string AS400SystemStarted = "AS400 exporter started.";
        public const string AS400SystemFailedStart = "AS400 exporter failed to start.";

        /// <summary>
        /// Unlike the other ArgumentsPassed texts, this one takes two arguments. Formatting it with
        /// only one argument throws a FormatException.
        /// </summary>
        public const string JdeArgumentsPassed = "JDE exporter arguments passed: {0} {1}";
        public const string JdeSystemStarted = "JDE exporter started.";
        public const string JdeSystemFailedStart = "JDE exporter failed to start.";
    }
}
