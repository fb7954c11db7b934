/*
 * Turns one summary transport into a read-only report row holding the remote system's name, the
 * activity's display name, the count and the amount and bonus amount as money. The attributes on
 * each property set the column caption, category, money mask and feature key that the report base
 * uses to show the row.
 */
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Registrators;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.History.RemoteActivitySummary
{
    /// <summary>
    /// One row of the transfers and activities summary: the totals of one activity of one remote
    /// system in one currency over the chosen period.
    /// </summary>
    [ClassVersion(VersionHistory.VERSION_1_0)]
    internal class BLRemoteActivitySummary : BLReportBase
    {
        /// <summary>
        /// All values are read here once, and the properties have no setters, so a row never
        /// changes after it is built.
        /// </summary>
        protected BLRemoteActivitySummary(TRemoteActivitySummary transport, IServer server)
            : base(transport, server)
        {
            RemoteSystem = transport.system.name;
            // The transport holds only the activity's id. Its base GUID is the key into the
            // session's activities config, so the row shows the config's name for it.
            Activity = SessionData.RemoteSystemActivitiesConfig.AllActivities[TLConverterBase.GetBaseGUID(transport.activity)];
            Count = transport.count;
            Amount = TLConverter.GetMoney(transport.amount);
            BonusAmount = TLConverter.GetMoney(transport.bonusAmount);
        }

        /// <summary>
        /// Builds a row with every property at its default: null strings, zero count and default
        /// money.
        /// </summary>
        protected BLRemoteActivitySummary()
        {
        }

        [CommonCategory, DisplayText("Remote system")]
        public string RemoteSystem { get; }

        [CommonCategory, DisplayText("Activity")]
        public string Activity { get; }

        [CommonCategory, DisplayText("Count")]
        public int Count { get; }

        [CommonCategory, DisplayText("Amount"), EditMaskString(EditMaskKeys.MONEY)]
        public Money Amount { get; }

        /// <summary>
        /// This column alone carries the bonus money feature key, and its caption starts with a
        /// dash.
        /// </summary>
        [CommonCategory, DisplayText("- Bonus amount"), Feature(FeatureKeys.BONUS_MONEY)]
        public Money BonusAmount { get; }

        public override string GetCaption()
        {
            return "Transfers & Activities Summary";
        }
    }
}
