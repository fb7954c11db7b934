/*
 * Maps every requested report type value of the transport object to a read-only id, one property
 * per report. The constructor copies the fields in one pass, each into the property of the same
 * name, and the properties then stay fixed for the life of the object. Nothing here checks that
 * the values differ from one another, and no id is derived from another.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Common.ServerConstants
{
    /// <summary>
    /// Ids of the report types that can be requested (DYID_REQUESTED_REPORT_TYPE).
    /// </summary>
    public class BLRequestedReportTypes
    {
        public BLRequestedReportTypes(TRequestedReportTypes transport)
        {
            // The assignments follow the same order as the properties below. Keeping both lists in
            // step makes it easy to see that each of the twenty-seven transport fields is read
            // exactly once.
            LotteryTickets = new BLBaseGUID(0, transport.lotteryTickets);
            ActivePlayersList = new BLBaseGUID(0, transport.activePlayersList);
            PlayersDepositLimits = new BLBaseGUID(0, transport.playersDepositLimits);
            PlayersExclusions = new BLBaseGUID(0, transport.playersExclusions);
            ComppointsEarnings = new BLBaseGUID(0, transport.comppointsEarnings);
            WinnersLosersList = new BLBaseGUID(0, transport.winnersLosersList);
            MonthlyRevenueFromPlayers = new BLBaseGUID(0, transport.monthlyRevenueFromPlayers);
            RevenuePerCountry = new BLBaseGUID(0, transport.revenuePerCountry);
            RevenuePerFace = new BLBaseGUID(0, transport.revenuePerFace);
            Transactions = new BLBaseGUID(0, transport.transactions);
            GameBalanceForCoins = new BLBaseGUID(0, transport.gameBalanceForCoins);
            AgentPlayersBalance = new BLBaseGUID(0, transport.agentPlayersBalance);
            RevenuePerClientType = new BLBaseGUID(0, transport.revenuePerClientType);
            // The long name repeats the transport field revenuePerCountryHouseAndRemoteCurrencies
            // word for word. It is read separately from RevenuePerCountry.
            RevenuePerCountryHouseAndRemoteCurrencies = new BLBaseGUID(0, transport.revenuePerCountryHouseAndRemoteCurrencies);
            PlayersStackInActiveTournaments = new BLBaseGUID(0, transport.playersStackInActiveTournaments);
            // RevenuePerFaceByDays and RevenuePerFace come from two different transport fields,
            // and so do the two club revenue ids below.
            RevenuePerFaceByDays = new BLBaseGUID(0, transport.revenuePerFaceByDays);
            RakeForStakes = new BLBaseGUID(0, transport.rakeForStakes);
            RevenuePerClientFromClub = new BLBaseGUID(0, transport.revenuePerClientFromClub);
            RevenuePerClientFromClubByDays = new BLBaseGUID(0, transport.revenuePerClientFromClubByDays);
            TournamentStatistics = new BLBaseGUID(0, transport.tournamentStatistics);
            ExportOperations = new BLBaseGUID(0, transport.exportOperations);
            PlayersBalanceTurnoverPerFace = new BLBaseGUID(0, transport.playersBalanceTurnoverPerFace);
            TopPlayers = new BLBaseGUID(0, transport.topPlayers);
            RevenueFromMicroGamingBingo = new BLBaseGUID(0, transport.revenueFromMicroGamingBingo);
            RevenuePerSlotMachineAvailabilityType = new BLBaseGUID(0, transport.revenuePerSlotMachineAvailabilityType);
            TableGamesStatistics = new BLBaseGUID(0, transport.tableGamesStatistics);
            // This field is read last. FaceBalanceTurnoverPerMoneyType and
            // PlayersBalanceTurnoverPerFace are distinct fields despite their similar names.
            FaceBalanceTurnoverPerMoneyType = new BLBaseGUID(0, transport.faceBalanceTurnoverPerMoneyType);
        }

        /// <summary>
        /// Like every property here, it is get-only and assigned only in the constructor.
        /// </summary>
        public BLBaseGUID LotteryTickets { get; }

        public BLBaseGUID ActivePlayersList { get; }

        public BLBaseGUID PlayersDepositLimits { get; }

        public BLBaseGUID PlayersExclusions { get; }

        public BLBaseGUID ComppointsEarnings { get; }

        public BLBaseGUID WinnersLosersList { get; }

        public BLBaseGUID MonthlyRevenueFromPlayers { get; }

        public BLBaseGUID RevenuePerCountry { get; }

        public BLBaseGUID RevenuePerFace { get; }

        public BLBaseGUID Transactions { get; }

        public BLBaseGUID GameBalanceForCoins { get; }

        public BLBaseGUID AgentPlayersBalance { get; }

        public BLBaseGUID RevenuePerClientType { get; }

        public BLBaseGUID RevenuePerCountryHouseAndRemoteCurrencies { get; }

        public BLBaseGUID PlayersStackInActiveTournaments { get; }

        public BLBaseGUID RevenuePerFaceByDays { get; }

        public BLBaseGUID RakeForStakes { get; }

        public BLBaseGUID RevenuePerClientFromClub { get; }

        public BLBaseGUID RevenuePerClientFromClubByDays { get; }

        public BLBaseGUID TournamentStatistics { get; }

        public BLBaseGUID ExportOperations { get; }

        public BLBaseGUID PlayersBalanceTurnoverPerFace { get; }

        public BLBaseGUID TopPlayers { get; }

        public BLBaseGUID RevenueFromMicroGamingBingo { get; }

        public BLBaseGUID RevenuePerSlotMachineAvailabilityType { get; }

        public BLBaseGUID TableGamesStatistics { get; }

        /// <summary>
        /// This is the last report id. A new report type needs a transport field, an assignment in
        /// the constructor and a property here.
        /// </summary>
        public BLBaseGUID FaceBalanceTurnoverPerMoneyType { get; }
    }
}
