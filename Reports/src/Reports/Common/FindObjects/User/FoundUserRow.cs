/*
 * Wraps a found user, together with its referrer when the server sent one, for the result lists of
 * user searches.
 */
using System;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Helpers;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Common.FindObjects.User
{
    /// <summary>
    /// A user found by login, with the user that refers it when it has one.
    /// </summary>
    internal class FoundUserRow
    {
        /// <summary>
        /// Wraps a user that is already known, so Referrer stays null.
        /// </summary>
        public FoundUserRow(BLUser user)
        {
            User = user;
        }

        public FoundUserRow(TFoundUser transport, IServer server)
        {
            User = new BLUser(transport.user, server);
            if (transport.referrer != null)
            {
                Referrer = new BLUser(transport.referrer, server);
            }
        }

        public BLUser User { get; }

        public BLUser Referrer { get; }

        public string Login => User.Name;

        public string FullName => User.FullName;

        public string UserType => User.UserTypeString;

        /// <summary>
        /// Converted to local time on every read.
        /// </summary>
        public DateTime RegDate => TimeZoneManager.Instance.GetLocal(User.RegDate);
    }
}
