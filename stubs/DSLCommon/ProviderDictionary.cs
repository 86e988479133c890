// Stand-in for DSLCommon.semaphore, the maker's registry of running processes (not available here): only the
// members ContentManager calls. It keeps, per process key, the state last set for it.
using System.Collections.Concurrent;

namespace DSLCommon.semaphore
{
    public enum ProviderProcess
    {
        MoveDocumment,
        MoveOther
    }

    public static class ProviderDictionary
    {
        private static readonly ConcurrentDictionary<string, string> processes = new ConcurrentDictionary<string, string>();

        /// <summary>
        /// Registers the process under its key; false when a process is already registered under that key
        /// </summary>
        public static bool canProcessProviderException(string id, ProviderProcess process, string reference)
        {
            return processes.TryAdd(id + "|" + process, reference);
        }

        public static void setValueDictionaryProcess(string id, string value, ProviderProcess process, string reference)
        {
            processes[id + "|" + process] = value;
        }
    }
}
