/*
 * Holds a referred player's link status and, for a moved link, the new referrer's login and the
 * time of the move. The descriptor turns it into one memo value: the status text, then the move
 * details on a second line. It also picks a cell colour by comparing the status id with the
 * referred status constants of the report context.
 */
using System;
using System.Drawing;
using System.Linq.Expressions;
using System.Text;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Base.Property;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.UIComponents;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Agent.Referring.ReferredPlayers
{
    public class ReferredStatusDetails
    {
        public ReferredStatusDetails(BLBaseGUID statusId, string status)
        {
            Status = status;
            StatusId = statusId;
        }

        /// <summary>
        /// Only this constructor sets IsMoved, so with the two-argument constructor ReferrerLogin
        /// stays null and MovementDate stays default(DateTime).
        /// </summary>
        public ReferredStatusDetails(BLBaseGUID statusId, string status, string referrerLogin, DateTime movementDate) :
            this(statusId, status)
        {
            IsMoved = true;
            ReferrerLogin = referrerLogin;
            MovementDate = movementDate;
        }

        public string Status { get; }
        public BLBaseGUID StatusId { get; }

        public bool IsMoved { get; }
        public string ReferrerLogin { get; }
        public DateTime MovementDate { get; }
    }

    internal class ReferredStatusDetailsPropertyDescriptor : ReportPropertyDescriptor<ReferredStatusDetails>
    {
        public ReferredStatusDetailsPropertyDescriptor()
        {
            this.HasValueFormatter(FormatReferredStatus);

            HasColorFormatter(FormatReferredStatusColor);

            AsMemo();
        }

        /// <summary>
        /// IsMoved, not the status id, decides whether move details are added. Example: status
        /// "Moved" with referrer "agent7" gives "Moved to agent7", a line break from AppendLine,
        /// then the movement time in local time as dd.MM.yyyy HH:mm:ss.
        /// </summary>
        private static string FormatReferredStatus(ReferredStatusDetails referredStatusDetails)
        {
            var statusBuilder = new StringBuilder(referredStatusDetails.Status);

            if (referredStatusDetails.IsMoved)
            {
                statusBuilder.AppendLine(" to " + referredStatusDetails.ReferrerLogin);

                statusBuilder.Append(GetLocalDateTime(referredStatusDetails.MovementDate).ToString("dd.MM.yyyy HH:mm:ss"));
            }

            return statusBuilder.ToString();
        }

        /// <summary>
        /// Returns red for the disabled id and gray for the moved id, and null for any other id, so
        /// this formatter sets no colour for those.
        /// </summary>
        private static Color? FormatReferredStatusColor(ReferredStatusDetails referredStatusDetails,
            BLReportBase context)
        {
            var referredStatusType = context.Constants.ReferredStatusType;

            if (referredStatusDetails.StatusId.Equals(referredStatusType.Disabled))
            {
                return UserColors.RedColor;
            }

            if (referredStatusDetails.StatusId.Equals(referredStatusType.Moved))
            {
                return UserColors.GrayColor;
            }

            return null;
        }
    }
}
