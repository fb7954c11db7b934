/*
 * Wraps a found user for a WPF list, exposing its login, full name and local registration date as
 * properties.
 */
using System;
using Com.Torsatra.ServiceManager.Helpers;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Common.FindObjects.User.View
{
    /// <summary>
    /// A found user as a WPF search box lists it.
    /// </summary>
    internal class FoundUserViewModel
    {
        public FoundUserViewModel(BLUser user)
        {
            User = user;
        }

        public BLUser User { get; }

        public string Login => User.Name;

        public string FullName => User.FullName;

        public DateTime RegDate => TimeZoneManager.Instance.GetLocal(User.RegDate);

        /// <summary>
        /// LongName is the text shown wherever the item is turned into a string.
        /// </summary>
        public override string ToString() => User.LongName;
    }
}
