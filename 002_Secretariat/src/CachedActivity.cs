/*
 * Keeps workflow activities in one shared dictionary so a name resolves to the same Activity
 * instance across calls. The static constructor decides once whether caching is on. When it is
 * off, adds are dropped and lookups return null.
 */
using System.Activities;
using System.Collections.Generic;
using System.IO;

namespace Secretariat
{
    /// <summary>
    /// Process-wide cache of workflow activities keyed by name; adds and lookups are serialized on CacheLock.
    /// </summary>
    public static class CachedActivity
    {
        static object CacheLock;
        public static Dictionary<string, Activity> CachedActivityList;
        static CachedActivity()
        {
            CacheLock = new object();
            // If this file exists when the type is initialized, caching stays off for the life of
            // the process. Creating or deleting the file later has no effect.
            var filePath = @"E:\Jalnovo\NoCache.txt";
            Enabled = !File.Exists(filePath);
            CachedActivityList = new Dictionary<string, Activity>();
        }

        public static void AddActivity(string name, Activity activity)
        {
            if (!Enabled) return;
            lock (CacheLock)
            {
                // A repeated name keeps the first activity, and the new one is discarded without
                // error.
                if (!CachedActivityList.ContainsKey(name))
                {
                    CachedActivityList.Add(name, activity);
                }
            }
        }

        private static bool Enabled;

        public static Activity GetActivityCached(string name)
        {
            if (!Enabled) return null;

            lock (CacheLock)
                if (CachedActivityList.ContainsKey(name))
                    return CachedActivityList[name];
            return null;
        }
    }
}
