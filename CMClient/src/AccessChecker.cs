using System;
using System.Configuration;
using System.Diagnostics;
using System.IO;
using System.Security.AccessControl;
using System.Security.Principal;
using Com.Torsatra.ServiceManager.General;

namespace Com.Torsatra.ServiceManager.CMClient
{
    public class AccessChecker
    {
        /// <summary>
        /// Both bits must be present in one rule for it to count; a rule granting only one of them
        /// is ignored.
        /// </summary>
        private const FileSystemRights rights = FileSystemRights.WriteData | FileSystemRights.AppendData;

        /// <summary>
        /// Returns true only if some allow rule for the current user or one of its groups covers
        /// both rights and no such deny rule exists; a missing directory gives false.
        /// </summary>
        public static bool CheckVistaRights(string directoryFullName)
        {
            if (!Directory.Exists(directoryFullName)) return false;

            WindowsIdentity identity = WindowsIdentity.GetCurrent();
            if (identity == null) return false;

            //Get list of user sids
            IdentityReferenceCollection userIdentities = identity.Groups ?? new IdentityReferenceCollection();
            // The user's own SID is added so rules set directly on the account are matched, not
            // only group rules.
            if (identity.User != null) userIdentities.Add(identity.User);

            //Get access rules from dir security
            AuthorizationRuleCollection rules = Directory.GetAccessControl(directoryFullName, AccessControlSections.Access).GetAccessRules(true, true, typeof(SecurityIdentifier));

            //Additional flag for tracking if we have rights
            bool haveRight = false;

            foreach (object rule in rules)
            {
                FileSystemAccessRule fileRule = rule as FileSystemAccessRule;

                //Not file access rule. just go next
                if (fileRule == null) continue;

                //We're not interested in rules for other users
                if (!userIdentities.Contains(fileRule.IdentityReference)) continue;

                //Not interested in rules that don't allow/deny specified rights
                if ((fileRule.FileSystemRights & rights) != rights) continue;

                // A matching deny ends the check at once, whatever allow rules came before it.
                if (fileRule.AccessControlType == AccessControlType.Deny) return false; // Deny rules prevail
                if (fileRule.AccessControlType == AccessControlType.Allow) haveRight = true; //We Have rights, but have to check rules for deny
            }
            return haveRight;
        }

        /// <summary>
        /// Runs the configured helper elevated with the account name and directory, waits for it,
        /// then checks the rights again, so the result reflects the real outcome.
        /// </summary>
        public static bool RecoverVistaRights(string directoryFullName)
        {
            string setAppVerPath = ConfigurationManager.AppSettings[AppConstants.AU_set_app_ver_path];
            string setAppVerFileName = ConfigurationManager.AppSettings[AppConstants.AccessChangeTool];

            string setAppVerFullName = Path.Combine(setAppVerPath, setAppVerFileName);

            WindowsIdentity identity = WindowsIdentity.GetCurrent();
            if (identity == null) return false;

            // Both values are quoted so spaces survive; the trailing backslash is trimmed because
            // before a closing quote it would escape it.
            string paramString = "\"" + identity.Name + "\"" + " \"" + directoryFullName.TrimEnd('\\') + "\"";
            ProcessStartInfo startInfo = new ProcessStartInfo(setAppVerFullName, paramString);
            // The "runas" verb asks for elevation; if the user declines the prompt, Start throws
            // rather than returning false.
            startInfo.Verb = "runas";  //this will force to privilege process 
            Process process = new Process();
            process.StartInfo = startInfo;
            process.Start();
            process.WaitForExit();
            process.Close();

            return CheckVistaRights(directoryFullName);
        }
    }
}
