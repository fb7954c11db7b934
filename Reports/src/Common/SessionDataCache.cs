/*
 * Keeps one process-wide store of session data and contest editor settings for each server. A
 * single static lock guards every read and write of both dictionaries. Additions keep the first
 * value stored for a server and ignore later ones. Remove clears a server from both stores.
 */
using System;
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings;

namespace Com.Torsatra.ServiceManager.Reports.Common
{
    internal class SessionDataCache
    {
        private static readonly object mutex = new object();
        private static SessionDataCache instance;
        private readonly IDictionary<IServer, BLSessionData> sessionDataDictionary = new Dictionary<IServer, BLSessionData>();
        private readonly IDictionary<IServer, ContestEditorConfig> contestEditorConfigDictionary = new Dictionary<IServer, ContestEditorConfig>();

        private SessionDataCache()
        { }

        public static SessionDataCache Instance
        {
            get
            {
                // Double-checked creation: the outer test avoids taking the lock once the instance
                // exists, and the inner test stops two threads that both saw null from each
                // creating an instance.
                if(instance == null)
                {
                    lock(mutex)
                    {
                        if(instance == null)
                        {
                            instance = new SessionDataCache();
                        }
                    }
                }

                return instance;
            }
        }

        /// <summary>
        /// A server that is already present keeps its existing data and the new value is dropped,
        /// so replacing data needs Remove first.
        /// </summary>
        public void AddSessionData(IServer server, BLSessionData sessionData)
        {
            lock(mutex)
            {
                if(!sessionDataDictionary.ContainsKey(server))
                {
                    sessionDataDictionary.Add(server, sessionData);
                }
            }
        }

        /// <summary>
        /// Removing a server that is not present does nothing. The contest check takes the same
        /// lock again, which is allowed because C# locks are re-entrant.
        /// </summary>
        public void Remove(IServer server)
        {
            lock(mutex)
            {
                sessionDataDictionary.Remove(server);
                if(ContainsContestEditorConfig(server))
                {
                    contestEditorConfigDictionary.Remove(server);
                }
            }
        }

        /// <summary>
        /// The readers below take the same lock as Add and Remove. A missing server throws
        /// KeyNotFoundException.
        /// </summary>
        public BLSessionData this[IServer server]
        {
            get
            {
                lock(mutex)
                {
                    return sessionDataDictionary[server];
                }
            }
        }

        /// <summary>
        /// Throws KeyNotFoundException for a server that was never added.
        /// </summary>
        public IFormatProvider GetServerFormatProvider(IServer server)
        {
            lock(mutex)
            {
                return sessionDataDictionary[server].ServerFormatProvider;
            }
        }

        public bool ContainsServer(IServer server)
        {
            lock(mutex)
            {
                return sessionDataDictionary.ContainsKey(server);
            }
        }

        /// <summary>
        /// First value wins, as in AddSessionData.
        /// </summary>
        public void AddContestEditorConfig(IServer server, ContestEditorConfig config)
        {
            lock(mutex)
            {
                if(!ContainsContestEditorConfig(server))
                {
                    contestEditorConfigDictionary.Add(server, config);
                }
            }
        }

        public bool ContainsContestEditorConfig(IServer server)
        {
            lock(mutex)
            {
                return contestEditorConfigDictionary.ContainsKey(server);
            }
        }

        /// <summary>
        /// Throws KeyNotFoundException when no config was stored, so check
        /// ContainsContestEditorConfig first.
        /// </summary>
        public ContestEditorConfig GetContestEditorConfig(IServer server)
        {
            lock(mutex)
            {
                return contestEditorConfigDictionary[server];
            }
        }
    }
}
