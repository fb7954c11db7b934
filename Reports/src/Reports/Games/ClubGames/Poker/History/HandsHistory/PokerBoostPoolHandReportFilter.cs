/*
 * Filter for the boost pool poker hand report: a serializable, paged BLPokerHandFilter that adds
 * nothing but the order of its fields.
 */
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using System;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.HandsHistory {
    [Serializable]
    [Paging]
    [ClassVersion("1.1")]
    internal class PokerBoostPoolHandReportFilter : BLPokerHandFilter {
        public PokerBoostPoolHandReportFilter(IServer server) : base(
            server)
        { }

        /// <summary>
        /// Deserialization constructor of the ISerializable pattern; it only hands the stored state
        /// to the base filter.
        /// </summary>
        protected PokerBoostPoolHandReportFilter(System.Runtime.Serialization.SerializationInfo si,
            System.Runtime.Serialization.StreamingContext ctx)
            : base(si, ctx)
        { }
        protected PokerBoostPoolHandReportFilter()
        { }

        #region Overridden from BaseTransportable

        public override string[] GetOrderProperties()
        {
            return new string[] { "DatePeriod", "NicknameMask", "LoginMask", "Numbers", "Attributes" };
        }

        #endregion Overridden from BaseTransportable
    }
}
