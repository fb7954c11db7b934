/*
 * Holds pairs of display labels, each pair naming the two sides of a two-state value, such as Yes
 * and No or Active and Inactive.
 */
using System;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Common.Constants
{
	/// <summary>
	/// Boolean consts.
	/// </summary>
	internal static class BooleanConsts
	{
		internal const string ENABLED = "Enabled";
		internal const string DISABLED = "Disabled";
		internal const string YES = "Yes";
		internal const string NO = "No";
        /// <summary>
        /// Declared public, but the enclosing class is internal, so these fields are reachable only
        /// within the same assembly, just like the internal ones.
        /// </summary>
        public const string IS_EMPTY = "Is empty";
        public const string IS_NOT_EMPTY = "Is not empty";

        internal const string ACTIVE = "Active";
		internal const string INACTIVE = "Inactive";

        public const string ALLOWED = "Allowed";
        public const string DENIED = "Denied";

        /// <summary>
        /// The remaining pairs list the positive label first and its opposite second, except
        /// Closed, which comes before Opened.
        /// </summary>
        public const string ACCEPTED = "Accepted";
        public const string NOT_ACCEPTED = "Not accepted";
        public const string PUBLISHED = "Published";
        public const string UNPUBLISHED = "Unpublished";
        public const string FINISHED = "Finished";
        public const string IN_PROGRESS = "In progress";
        public const string USED = "Used";
        public const string NOT_USED = "Not used";
        public const string CLOSED = "Closed";
        public const string OPENED = "Opened";
        public const string VISIBLE = "Visible";
        public const string HIDDEN = "Hidden";
        public const string HAVE_DEPOSIT = "Have deposit";
        public const string HAVE_NO_DEPOSIT = "Have no deposit";
    }
}
