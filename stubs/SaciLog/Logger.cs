// Stand-in for SaciLog, the maker's logging library (not available here): only the members ContentManager calls.
// Each entry goes to the System.Diagnostics TraceSource named by its category, so the program's config chooses
// where it is written (nothing is written unless a source is configured).
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Diagnostics;

namespace SaciLog
{
    public enum TraceEventType
    {
        Critical = 1,
        Error = 2,
        Information = 8,
        Verbose = 16,
        Start = 256,
        Stop = 512
    }

    public class LogEntry
    {
        public LogEntry(object message, string category, int priority, int eventId, TraceEventType severity, string title, IDictionary<string, object> properties)
        {
            Message = message;
            Category = category;
            EventId = eventId;
            Severity = severity;
            Title = title;
        }

        public object Message { get; }
        public string Category { get; }
        public int EventId { get; }
        public TraceEventType Severity { get; }
        public string Title { get; }
    }

    public static class Logger
    {
        private static readonly ConcurrentDictionary<string, TraceSource> sources = new ConcurrentDictionary<string, TraceSource>();

        public static void Write(LogEntry entry)
        {
            TraceSource source = sources.GetOrAdd(entry.Category, name => new TraceSource(name));
            source.TraceEvent((System.Diagnostics.TraceEventType)entry.Severity, entry.EventId, "{0}: {1}", entry.Title, entry.Message);
            source.Flush();
        }
    }
}
