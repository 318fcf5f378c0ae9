/*
 * Keeps in-memory text logs and per-operation timings in static collections that any caller can
 * read. Log does nothing unless loggingEnabled is set. It tags each message with the time and with
 * the source file, line and member that the compiler fills in, and it keeps exceptions in two
 * forms. LogRuntime only acts when logRuntime is set, and it keeps the latest timing and the worst
 * slow timing for each description.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;

namespace GarreRia
{
    class Logs
    {
        public static List<string> generalLogs = new List<string> { };
        public static List<string> exceptionLogs = new List<string> { };
        public static Dictionary<string, long> runtimeLogs = new Dictionary<string, long>();
        public static Dictionary<string, long> longRuntimeLogs = new Dictionary<string, long>();

        public static bool logRuntime = false;
		public static bool loggingEnabled = false;

        public static void Log(object log, string type = "info", [CallerMemberName] string memberName = "", [CallerFilePath] string sourceFilePath = "", [CallerLineNumber] int sourceLineNumber = 0)
        {
            if (!loggingEnabled) return;

            // Each list is emptied rather than trimmed once it passes 1000 entries, so it holds at
            // most 1001 entries and its older history goes all at once.
            if (generalLogs.Count > 1000) {
                generalLogs.Clear();
            }

            if (exceptionLogs.Count > 1000) {
                exceptionLogs.Clear();
            }

            try
            {
                // Only a backslash counts as a separator, so a path with forward slashes keeps its
                // whole text as the file name.
                string[] sourceFileParts = sourceFilePath.Split("\\".ToCharArray());

                // hh is the 12-hour clock and has no AM/PM marker.
                string time = DateTime.Now.ToString("hh:mm:ss");
                string fileName = sourceFileParts[sourceFileParts.Length - 1];
                string lineNumber = sourceLineNumber.ToString();
                string method = memberName;

                string identifier = time + " - " + fileName + ":" + lineNumber + "(" + method + "): ";

                // Exceptions go to both lists, and the general list gets only the message. Values
                // that are neither an Exception nor a string are dropped.
                if (log is Exception)
                {
                    Exception exception = (Exception)log;
                    generalLogs.Add(identifier + "\r\n" + exception.Message);
                    exceptionLogs.Add(identifier + "\r\n" + exception.Message + "\r\n" + exception.StackTrace);
                }
                else if (log is string)
                {
                    generalLogs.Add(identifier + "\r\n" + log);
                }
            }
            catch { }
        }

        /// <summary>
        /// runtimeLogs keeps the last value for each description, while longRuntimeLogs keeps the
        /// highest value above 20. For 30, then 25, then 15, runtimeLogs ends at 15 and
        /// longRuntimeLogs stays at 30.
        /// </summary>
        public static void LogRuntime(string description, long msPassed)
        {
            if (logRuntime)
            {
                try
                {
                    if (runtimeLogs.ContainsKey(description))
                    {
                        runtimeLogs[description] = msPassed;
                    }
                    else
                    {
                        runtimeLogs.Add(description, msPassed);
                    }

                    if (msPassed > 20)
                    {
                        if (longRuntimeLogs.ContainsKey(description))
                        {
                            if (longRuntimeLogs[description] < msPassed)
                            {
                                longRuntimeLogs[description] = msPassed;
                            }
                        }
                        else
                        {
                            longRuntimeLogs.Add(description, msPassed);
                        }
                    }
                }
                catch(Exception)
                {

                }
            }
        }

    }
}
