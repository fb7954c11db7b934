/*
 * Holds one filter object per requested-report type and remembers which type the user picked, so
 * that CreateTransport can send the chosen type id together with that type's filter. The server
 * constructor reads the DYID_REQUESTED_REPORT_TYPE dictionary and asks CreateFilter for a filter
 * per key, keeping only the types it recognises. The other constructor builds a wizard preselected
 * to lottery tickets with a filter supplied by the caller. SetReportTypeId changes the selection,
 * and CreateTransport must only be called once the selection names a key present in
 * FiltersDictionary.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.BizLogic.Interfaces;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.Dictionaries;
using Com.Torsatra.ServiceManager.Reports.Common.ServerConstants;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.RequestReport.Filters.ActivePlayersList;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.RequestReport.Filters.CompPointsEarnings;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.RequestReport.Filters.LotteryTickets;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.RequestReport.Filters.MonthlyRevenueFromPlayers;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.RequestReport.Filters.PlayerDepositLimits;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.RequestReport.Filters.PlayerExclusions;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.RequestReport.Filters.RevenuePerCountry;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.RequestReport.Filters.RevenuePerFace;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.RequestReport.Filters.TransactionsReport;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.RequestReport.Filters.WinnersLosersList;
using Com.Torsatra.ServiceManager.TransportLayer;

using System.Collections.Generic;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.RequestReport.Filters.GameBalanceForCoins;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.RequestReport.Filters.AgentPlayersBalance;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.RequestReport.Filters.RevenuePerClientType;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.RequestReport.Filters.RevenuePerCountryHouseAndRemoteCurrencies;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.RequestReport.Filters.PlayersStackInActiveTournaments;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.RequestReport.Filters.RevenuePerFaceByDays;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.RequestReport.Filters.RakesForStakes;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.RequestReport.Filters.RevenuePerClientFromClubFilter;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.RequestReport.Filters.RevenuePerClientFromClubByDaysFilter;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.RequestReport.Filters.TournamentStatistics;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.RequestReport.Filters.ExportOperations;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.RequestReport.Filters.PlayersBalanceTurnoverPerFace;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.RequestReport.Filters.TopPlayers;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.RequestReport.Filters.RevenueFromMicrogamingBingo;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.RequestReport.Filters.RevenuePerSlotMachine;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.RequestReport.Filters.TableGamesStatistics;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.RequestReport.Filters.FaceBalanceTurnoverPerMoneyType;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.RequestReport.CreateReport
{
    class BLRequestedReportWizard : ITransportable<TRequestedReportWizard>
    {
        /// <summary>
        /// The selected report type; CreateTransport uses it both as the transported type id and as
        /// the lookup key into FiltersDictionary.
        /// </summary>
        private BLBaseGUID selectedReportTypeId;

        /// <summary>
        /// Builds a one-entry wizard for lottery tickets: the selection is set to the
        /// LotteryTickets id from the server's session constants and the dictionary holds only the
        /// passed filter, so switching to any other id through SetReportTypeId would make
        /// CreateTransport fail its dictionary lookup.
        /// </summary>
        public BLRequestedReportWizard( BLLotteryTicketsFilter lotteryTicketsFilter, IServer server )
        {
            BLBaseGUID reportTypeId = SessionDataCache.Instance[ server ].Constants.RequestedReportTypes.LotteryTickets;
            selectedReportTypeId = reportTypeId;

            FiltersDictionary = new Dictionary<BLBaseGUID, BLBaseRequestReportFilter>
            {
                { reportTypeId, lotteryTicketsFilter }
            };
        }

        /// <summary>
        /// Leaves selectedReportTypeId unset, so the caller must choose a type through
        /// SetReportTypeId before calling CreateTransport.
        /// </summary>
        public BLRequestedReportWizard( IServer server )
        {
            GUIDDictionary dictionary = AllDictionaries.Instance.GetDictionaries( server )
                .GetDictionary( "DYID_REQUESTED_REPORT_TYPE" );
            BLRequestedReportTypes requestedReportTypes = SessionDataCache.Instance[ server ].Constants.RequestedReportTypes;
            Dictionary<BLBaseGUID, BLBaseRequestReportFilter> filtersDictionary = new Dictionary<BLBaseGUID, BLBaseRequestReportFilter>();

            // The offered types come from the server's dictionary, so the wizard holds only types
            // that the dictionary lists and CreateFilter also knows; for example, LotteryTickets
            // gets null from CreateFilter and is left out.
            foreach( BLBaseGUID reportTypeId in dictionary.Keys )
            {
                BLBaseRequestReportFilter filter = CreateFilter( reportTypeId, requestedReportTypes, server );
                // Unknown ids are skipped rather than stored as null entries, so every value in
                // FiltersDictionary is non-null.
                if( filter != null )
                {
                    filtersDictionary.Add( reportTypeId, filter );
                }
            }

            FiltersDictionary = filtersDictionary;
        }

        /// <summary>
        /// Assigned once in either constructor. The filters inside it are the same instances
        /// CreateTransport later converts, so edits made to them through this dictionary reach the
        /// request.
        /// </summary>
        public IReadOnlyDictionary<BLBaseGUID, BLBaseRequestReportFilter> FiltersDictionary { get; }

        /// <summary>
        /// Maps a report type id to a new filter bound to server by comparing it with Equals
        /// against each known id in the session constants in turn; the first match wins and an id
        /// matching none returns null. Adding a report type means adding a branch here for its
        /// constant.
        /// </summary>
        private static BLBaseRequestReportFilter CreateFilter( BLBaseGUID reportTypeId, BLRequestedReportTypes requestedReportTypes, IServer server )
        {
            if( reportTypeId.Equals( requestedReportTypes.ActivePlayersList ) )
            {
                return new BLActivePlayersListFilter( server );
            }

            if( reportTypeId.Equals( requestedReportTypes.PlayersDepositLimits ) )
            {
                return new BLPlayerDepositLimitsFilter( server );
            }

            if( reportTypeId.Equals( requestedReportTypes.PlayersExclusions ) )
            {
                return new BLPlayerExclusionsFilter( server );
            }

            if( reportTypeId.Equals( requestedReportTypes.ComppointsEarnings ) )
            {
                return new BLCompPointsEarningsFilter( server );
            }

            if( reportTypeId.Equals( requestedReportTypes.WinnersLosersList ) )
            {
                return new BLWinnersLosersListFilter( server );
            }

            if( reportTypeId.Equals( requestedReportTypes.MonthlyRevenueFromPlayers ) )
            {
                return new BLMonthlyRevenueFromPlayersFilter( server );
            }

            if( reportTypeId.Equals( requestedReportTypes.RevenuePerCountry ) )
            {
                return new BLRevenuePerCountryFilter( server );
            }

            if( reportTypeId.Equals( requestedReportTypes.RevenuePerFace ) )
            {
                return new BLRevenuePerFaceFilter( server );
            }

            if( reportTypeId.Equals( requestedReportTypes.Transactions ) )
            {
                return new BLTransactionsReportFilter( server );
            }

            if( reportTypeId.Equals( requestedReportTypes.GameBalanceForCoins ) )
            {
                return new BLGameBalanceForCoinsFilter( server );
            }

            if( reportTypeId.Equals( requestedReportTypes.AgentPlayersBalance ) )
            {
                return new BLAgentPlayersBalanceFilter( server );
            }

            if( reportTypeId.Equals( requestedReportTypes.RevenuePerClientType ) )
            {
                return new BLRevenuePerClientTypeFilter( server );
            }

            if( reportTypeId.Equals( requestedReportTypes.RevenuePerCountryHouseAndRemoteCurrencies ) )
            {
                return new BLRevenuePerCountryHouseAndRemoteCurrenciesFilter( server );
            }

            if( reportTypeId.Equals( requestedReportTypes.PlayersStackInActiveTournaments ) )
            {
                return new BLPlayersStackInActiveTournamentsFilter( server );
            }

            if( reportTypeId.Equals( requestedReportTypes.RevenuePerFaceByDays ) )
            {
                return new BLRevenuePerFaceByDaysFilter( server );
            }

            if( reportTypeId.Equals( requestedReportTypes.RakeForStakes ) )
            {
                return new BLRakesForStakesFilter( server );
            }

            if( reportTypeId.Equals( requestedReportTypes.RevenuePerClientFromClub ) )
            {
                return new BLRevenuePerClientFromClubFilter( server );
            }

            if( reportTypeId.Equals( requestedReportTypes.RevenuePerClientFromClubByDays ) )
            {
                return new BLRevenuePerClientFromClubByDaysFilter( server );
            }

            if( reportTypeId.Equals( requestedReportTypes.TournamentStatistics ) )
            {
                return new BLTournamentStatisticsFilter( server );
            }

            if( reportTypeId.Equals( requestedReportTypes.ExportOperations ) )
            {
                return new BLExportOperationsFilter( server );
            }

            if( reportTypeId.Equals( requestedReportTypes.PlayersBalanceTurnoverPerFace ) )
            {
                return new BLPlayersBalanceTurnoverPerFaceFilter( server );
            }
            if( reportTypeId.Equals( requestedReportTypes.TopPlayers ) )
            {
                return new BLTopPlayersFilter( server );
            }
            if( reportTypeId.Equals( requestedReportTypes.RevenueFromMicroGamingBingo ) )
            {
                return new BLRevenueFromMicrogamingBingoFilter( server );
            }
            if( reportTypeId.Equals( requestedReportTypes.RevenuePerSlotMachineAvailabilityType ) )
            {
                return new RevenuePerSlotMachineAvailabilityTypeFilter( server );
            }
            if( reportTypeId.Equals( requestedReportTypes.TableGamesStatistics ) )
            {
                return new TableGamesStatisticsFilter( server );
            }
            if( reportTypeId.Equals( requestedReportTypes.FaceBalanceTurnoverPerMoneyType ) )
            {
                return new FaceBalanceTurnoverPerMoneyTypeFilter( server );
            }

            // Reached for ids with no branch, including LotteryTickets, for which only the
            // lottery-tickets constructor supplies a filter.
            return null;
        }

        /// <summary>
        /// Does not check that reportTypeId is a key of FiltersDictionary; an unknown id only shows
        /// up when CreateTransport indexes the dictionary.
        /// </summary>
        public void SetReportTypeId( BLBaseGUID reportTypeId )
        {
            selectedReportTypeId = reportTypeId;
        }

        /// <summary>
        /// Builds the server request from the current selection: the type id converted by
        /// TLConverter.PrepareGuid and the transport produced by that type's own filter. Indexing
        /// the dictionary throws KeyNotFoundException when the selection is not a key, for example
        /// after SetReportTypeId(LotteryTickets) on a wizard built by the server constructor.
        /// </summary>
        public TRequestedReportWizard CreateTransport()
        {
            return new TRequestedReportWizard
            {
                reportType = TLConverter.PrepareGuid( selectedReportTypeId ),
                filter = FiltersDictionary [ selectedReportTypeId ].CreateTransport( )
            };
        }
    }
}
