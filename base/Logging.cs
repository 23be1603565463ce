/*
 * Single shared logger that writes one line per event to standard error: local time in sortable
 * ISO form, the event type, the sender's class name or a dash for a null sender, then the message;
 * exceptions go through the same path as their full ToString text, stack trace included.
 */
using System;
using System.Diagnostics;

namespace ELBETO.UniversalProgrammer.Base
{
    /// <summary>
    /// Writes the program's log to the standard error stream.
    /// </summary>
    public class Logging
    {
        private static readonly Logging _instance = new Logging();

        public static Logging Instance
        {
            get { return _instance; }
        }

        public void LogEvent(object sender, TraceEventType eventType, string message)
        {
            Console.Error.WriteLine("{0:s} {1} [{2}] {3}", DateTime.Now, eventType, sender == null ? "-" : sender.GetType().Name, message);
        }

        public void LogException(object sender, TraceEventType eventType, Exception exception)
        {
            LogEvent(sender, eventType, exception.ToString());
        }
    }
}
