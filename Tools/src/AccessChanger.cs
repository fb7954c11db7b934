/*
 * Grants a named account write permission on an existing directory, taking the account and the
 * path as the first two command-line arguments. Each failure, including missing arguments, a
 * missing directory or any thrown exception, is written as an Error entry to the Application event
 * log rather than thrown.
 */
using System;
using System.IO;
using System.Security.AccessControl;
using System.Diagnostics;

namespace Com.Torsatra.ServiceManager.Tools
{
    class AccessChanger
    {
        const FileSystemRights rights = FileSystemRights.Write;

        static void Main(string[] args)
        {
            try
            {
                if (args.Length < 2)
                {
                    WriteToEventLog("Arguments not found");
                    return;
                }

                string userName = args[0];
                string directoryStr = args[1];

                if (!Directory.Exists(directoryStr))
                {
                    WriteToEventLog("Directory " + directoryStr + " not found");
                    return;
                }

                AddWriteAccess(userName, directoryStr);
            }
            catch (Exception e)
            {
                WriteToEventLog(e.Message);
            }
        }

        private static void AddWriteAccess(string userName, string directoryPath)
        {
            // Edits go to this in-memory copy of the access list and only take effect when
            // SetAccessControl writes it back below.
            DirectorySecurity directorySecurity = Directory.GetAccessControl(directoryPath);
            FileSystemAccessRule accessRule = new FileSystemAccessRule(userName, FileSystemRights.Write, AccessControlType.Allow);
            // Matching Write deny entries are removed first because a deny entry would take
            // precedence over the allow rule added next.
            FileSystemAccessRule denyRule = new FileSystemAccessRule(userName, FileSystemRights.Write, AccessControlType.Deny);
            
            // reset existing deny rules
            directorySecurity.RemoveAccessRuleAll(denyRule);
            //add a new write allow rule
            directorySecurity.AddAccessRule(accessRule);

            Directory.SetAccessControl(directoryPath, directorySecurity);
        }

        private static void WriteToEventLog(string message)
        {
            // The source is deleted and recreated on each call, so it ends up registered under the
            // Application log.
            if (EventLog.SourceExists("Service Manager"))
            {
                EventLog.DeleteEventSource("Service Manager");
            }

            // Create Event Source, make sure its on application not system
            EventLog.CreateEventSource("Service Manager", "Application");
            EventLog log = new EventLog();
            log.Log = "Application";
            log.Source = "Service Manager";
            log.WriteEntry(message, EventLogEntryType.Error);
        }
    }
}
