/*
 * The poker sit'n'go history row. The base class parses the transport, and this class only adds
 * the setting-id column, the caption and the column order.
 */
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.History.Report.SitNGo;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.History.Sit_n_GoHistory
{
    /// <summary>
    /// One poker sit'n'go run.
    /// </summary>
    [ClassVersion("1.0")]
    internal class BLSitNGoHistory : BLBaseSitNGoHistory
    {
        protected BLSitNGoHistory(TPokerTournamentHistory transport, IServer server)
            : base(transport, server)
        {
        }

        protected BLSitNGoHistory()
        {
        }

        [CommonCategory]
        [DisplayText("Sit'n'go setting ID")]
        public string SitNGoSettingId => SettingIdString;

        public override string GetCaption()
        {
            return "Poker Sit'n'Go History";
        }

        /// <summary>
        /// Column names given as strings, with the setting id first. Each must match a property
        /// name.
        /// </summary>
        public override string[] GetOrderProperties()
        {
            return new[]
            {
                "SitNGoSettingId", "CreationDate", "StartDate", "FinishDate", "Name", "Game",
                "BuyInCost", "TotalBuyIn", "TotalPlayers", "TotalEntries", "Seats", "StatusName"
            };
        }
    }
}
