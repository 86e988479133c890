/*
 * Keeps per-company state for the whole process in static concurrent dictionaries.
 * DirectoryDictionary holds each company's two FolderDictionary counters, one for documents and
 * one for other content. ContentFSUtil reads these counters to pick the least-filled letter
 * subfolder and then increments it. SizeDBDictionary holds one SizeDBEntity per company. Entries
 * are created on first lookup and stay until the process ends, except size entries, which
 * removeSizeDB drops. LoggerMessage<T> wraps SaciLog writes and tags each entry with the runtime
 * type name of the object passed in.
 */
using ContentManager.Entities;
using System;
using System.Collections.Concurrent;

namespace ContentManager.Common
{
    public class DirectoryDictionary
    {
        /// <summary>
        /// Keys are the company string exactly as given, so keys that differ only in case get
        /// separate entries. Counts live only in memory and restart at zero in a new process.
        /// </summary>
        private static ConcurrentDictionary<String, CompanyDirectory> manager = new ConcurrentDictionary<string, CompanyDirectory>();

        public static CompanyDirectory getCompanyDirectory(string guidCompany)
        {
            // A fresh CompanyDirectory with two seeded FolderDictionary objects is built on every
            // call. When the key already exists, GetOrAdd returns the stored one and this new
            // instance is discarded.
            CompanyDirectory companyDirectory = new CompanyDirectory();
            companyDirectory.documentFolder = new FolderDictionary();
            companyDirectory.otherFolder = new FolderDictionary();

            return manager.GetOrAdd(guidCompany, companyDirectory);
        }        
    }

    public class FolderDictionary
    {
        /// <summary>
        /// Maps each letter folder name to the number of files this process has assigned to it.
        /// </summary>
        public ConcurrentDictionary<String, int> manager;
        private string[] directories = { "A", "B", "C", "D", "E", "F", "G", "H", "I", "J", "K", "L", "M", "N", "O", "P", "Q", "R", "S", "T", "U", "V", "W", "X", "Y", "Z" };
        
        /// <summary>
        /// Seeds all 26 letters with 0 through getCountFiles, so the least-used lookup always has
        /// candidates and the first pick is A.
        /// </summary>
        public FolderDictionary()
        {
            manager = new ConcurrentDictionary<String, int>();

            foreach (string dir in directories)
            {
                getCountFiles(dir);
            }            
        }

        public int getCountFiles(string folder)
        {
            return manager.GetOrAdd(folder, 0);
        }

        public void setCountFiles(string folder, int count)
        {
            // count is stored only for a folder not yet present. For an existing folder the stored
            // value goes up by one and count is ignored, e.g. B at 3 becomes 4 whatever count is
            // passed.
            manager.AddOrUpdate(folder, count, (k, v) => v+1);
        }
    }

    public class SizeDBDictionary
    {
        private static volatile ConcurrentDictionary<string, SizeDBEntity> listSizeDB = new ConcurrentDictionary<string, SizeDBEntity>();

        public static void setSizeDB(string guidCompany, SizeDBEntity sizeDB)
        {
            // Replaces any existing entry with sizeDB; the update lambda returns the new value.
            listSizeDB.AddOrUpdate(guidCompany, sizeDB, (k, v) => v = sizeDB);
        }
        
        public static SizeDBEntity getSizeDB(string guidCompany)
        {
            SizeDBEntity sizeDB = new SizeDBEntity();
            sizeDB.sizeDocContent = 0;
            sizeDB.sizeOtherContent = 0;
            sizeDB.maxSizeDB = 0;
            // A miss inserts the zeroed entity, so reading an unknown company leaves an entry
            // behind.
            return listSizeDB.GetOrAdd(guidCompany, sizeDB);
        }
    
        public static bool removeSizeDB(string guidCompany)
        {
            SizeDBEntity sizeDBEntity = null;
            // True only when an entry for the key was present and has been removed.
            return listSizeDB.TryRemove(guidCompany, out sizeDBEntity);
        }      
    }

    public class LoggerMessage<T>
    {
        /// <summary>
        /// The numeric third argument differs per method: 0 critical, 1 error, 2 start and stop, 3
        /// info, 4 verbose. value must not be null because GetType is called on it. Only this
        /// method leaves the type name out of the message text.
        /// </summary>
        public static void loggerInfo(string methodName, string msg, T value)
        {
            SaciLog.Logger.Write(new SaciLog.LogEntry(string.Format("{0} - {1}", methodName, msg), "Trace", 3, 1, SaciLog.TraceEventType.Information, value.GetType().Name, null));
        }

        public static void loggerStart(string methodName, string msg, T value)
        {
            SaciLog.Logger.Write(new SaciLog.LogEntry(string.Format("{0}: {1} - {2}",value.GetType().Name, methodName, msg), "Trace", 2, 1, SaciLog.TraceEventType.Start, value.GetType().Name, null));
        }

        public static void loggerStop(string methodName, string msg, T value)
        {
            SaciLog.Logger.Write(new SaciLog.LogEntry(string.Format("{0}: {1} - {2}", value.GetType().Name, methodName, msg), "Trace", 2, 1, SaciLog.TraceEventType.Stop, value.GetType().Name, null));
        }

        public static void loggerError(string methodName, string msg, T value)
        {
            SaciLog.Logger.Write(new SaciLog.LogEntry(string.Format("{0}: {1} - {2}", value.GetType().Name, methodName, msg), "Trace", 1, 1, SaciLog.TraceEventType.Error, value.GetType().Name, null));
        }

        public static void loggerCritical(string methodName, string msg, T value)
        {
            SaciLog.Logger.Write(new SaciLog.LogEntry(string.Format("{0}: {1} - {2}", value.GetType().Name, methodName, msg), "Trace", 0, 1, SaciLog.TraceEventType.Critical, value.GetType().Name, null));
        }

        public static void loggerVerbose(string methodName, string msg, T value)
        {
            SaciLog.Logger.Write(new SaciLog.LogEntry(string.Format("{0}: {1} - {2}", value.GetType().Name, methodName, msg), "Trace", 4, 1, SaciLog.TraceEventType.Verbose, value.GetType().Name, null));
        }
    }
}
