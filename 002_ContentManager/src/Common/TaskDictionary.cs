/*
 * Holds one TaskManager per company in a static concurrent dictionary. Keys are the lower-cased
 * company string, so every method here matches regardless of case.
 */
using ContentManager.Entities;
using System;
using System.Collections.Concurrent;

namespace ContentManager.Common
{
    public class TaskDictionary
    {
        public static volatile ConcurrentDictionary<string, TaskManager> manager = new ConcurrentDictionary<string, TaskManager>();
        private static object thisLock = new Object();

        public static TaskManager getTaskManager(string guidCompany)
        {
            try
            {
                string guid = guidCompany.ToLower();
                // A new TaskManager, with its own CancellationTokenSource, is built on each call
                // and dropped when the key exists. A null guidCompany throws in ToLower, and the
                // catch turns that into a null result.
                return manager.GetOrAdd(guid, new TaskManager());
            }            
            catch (Exception)
            {
                return null;
            }
        }

        public static void setTaskManager(string guidCompany, TaskManager task)
        {
            string guid = guidCompany.ToLower();
            // Overwrites any existing manager for the company with task.
            manager.AddOrUpdate(guid, task, (k, v) => v = task);
        }

        public static void removeTaskManager(string guidCompany)
        {
            TaskManager task;
            string guid = guidCompany.ToLower();
            manager.TryRemove(guid, out task);
        }

        public static bool containsTaskManager(string guidCompany)
        {                        
            lock (thisLock)
            {
                return manager.ContainsKey(guidCompany.ToLower());
            }
        }
    }
}
