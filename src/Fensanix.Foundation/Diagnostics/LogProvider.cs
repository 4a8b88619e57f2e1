/*
 * Hands out console loggers whose output is gated by one process-wide threshold index into the
 * level names. SetConsoleAppender sets that threshold for every logger, including ones created
 * earlier.
 */
namespace Fensanix.Foundation.Diagnostics
{
    using System;

    public interface ILog
    {
        void Error(string message, Exception exception);
    }

    public static class LogProvider
    {
        private static readonly string[] s_levels = { "DEBUG", "INFO", "WARN", "ERROR", "FATAL" };

        /// <summary>
        /// Starts one past the last index, so Error, at index 3, stays silent until
        /// SetConsoleAppender lowers the threshold.
        /// </summary>
        private static int s_level = s_levels.Length;

        public static ILog GetLogger(Type type)
        {
            return new Log(type.FullName);
        }

        public static void SetConsoleAppender(string level)
        {
            // The lookup is case-sensitive. For example, "WARN" gives 2, which lets Error through.
            // A name not in the list gives -1, which lets every level through.
            s_level = Array.IndexOf(s_levels, level);
        }

        private class Log : ILog
        {
            private readonly string m_name;

            public Log(string name)
            {
                m_name = name;
            }

            public void Error(string message, Exception exception)
            {
                if(Array.IndexOf(s_levels, "ERROR") >= s_level)
                {
                    Console.WriteLine("ERROR {0} - {1} {2}", m_name, message, exception);
                }
            }
        }
    }
}
