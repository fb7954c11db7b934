/*
 * Extends the boost pools report row for a poker table group with a Tables column, and fixes the
 * order in which the row's properties are laid out.
 */
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.TransportLayer;


namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.TableGroups
{
    [ClassVersion("1.20")]
    internal class PokerTableReport : PokerBoostPoolsReport
    {
        protected PokerTableReport(TPokerTableGroup info, IServer server) : base(info, server)
        {
            // The second argument is true only when tablesCount is non-zero, so it is false for a
            // group with 0 tables and true for one with 5 tables.
            Tables = new NumericLinkValue(info.tablesCount, info.tablesCount != 0);
        }

        protected PokerTableReport()
        {
        }
        
        [CommonCategory]
        [DisplayText("Tables")]
        [ShowLinkButton("POKER_TABLE_HISTORY_LINK")]
        [Summary(SummaryType.Sum)]
        public NumericLinkValue Tables { get; }
        
        public override string[] GetOrderProperties()
        {
            // Property names are given as strings in display order; Tables is the only name in
            // this list that is declared in this class.
            return new[]
            {
                "MoneyType",
                "GameType",
                "StakesAnte",
                "Name",
                "Seats",
                "Active",
                "Attributes",
                "Tags",
                "UniquePlayers",
                "Tables",
                "Sessions",
                "AvgSessionDuration",
                "Hands",
                "Pot",
                "Rake",
                "AllInCashoutRevenue",
                "BbjWinStats",
                "CompPoints",
                "JackpotName",
                "JackpotFee",
                "BuyInAndCap",
                "RakeStructureName",
                "CreationDate",
                "StartDate",
                "FinishDate",
                "GameSpeed",
                "AccessRuleName",
                "ChatAccessibility"
            };
        }
    }
}
