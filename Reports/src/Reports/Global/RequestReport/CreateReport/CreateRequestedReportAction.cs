/*
 * Opens the request-report form from the server tree and sends the finished request to the server.
 * The tree action creates a new CreateRequestedReportActionLogic on each invocation. Its Call
 * fills a RequestedReportBean with the report types, the wizard of filters, column configurations
 * and feature flags for that server, then shows RequestReportForm. The bean's Save delegate points
 * back at this logic, which converts the wizard, calls the server asynchronously, then reports the
 * outcome through bean.OnSave and shows any logic errors.
 */
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Helpers;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.Dictionaries;
using Com.Torsatra.ServiceManager.Reports.Registrators;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.RequestReport.Filters.TournamentStatistics;
using Com.Torsatra.ServiceManager.ReportsBase;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.RequestReport.CreateReport
{
    internal class CreateRequestedReportAction : ServerTreeAction
    {
        public override string GetCaption()
        {
            return "Request report";
        }

        protected override string Permission
        {
            get
            {
                return "Request report (Server Explorer)";
            }
        }

        protected override void Execute( IServer server )
        {
            CreateRequestedReportActionLogic logic = new CreateRequestedReportActionLogic( server );
            logic.Call();
        }
    }

    internal class CreateRequestedReportActionLogic
    {
        private readonly IServer server;
        private readonly RequestedReportBean bean;

        private TournamentStatisticsReportActionLogic tournamentStatisticsReportActionLogic;

        private readonly ServiceManager.Reports.Common.BLConstants constants;
        private readonly ServiceManager.Reports.Common.BLSessionData sessionData;
        private readonly FeatureManager featureManager;

        /// <summary>
        /// Only bean.Save is wired here; the rest of the bean is filled in Call, so Save must not
        /// run before Call has set RequestedReportWizard.
        /// </summary>
        public CreateRequestedReportActionLogic( IServer server )
        {
            this.server = server;

            sessionData = SessionDataCache.Instance[ server ];
            constants = sessionData.Constants;

            featureManager = FeatureManager.Instance;

            bean = new RequestedReportBean
            {
                Save = Save
            };
        }

        public void Call()
        {
            ServiceManager.Reports.Common.ServerConstants.BLRequestedReportTypes requestedReportTypes = constants.RequestedReportTypes;
            bean.RequestedReportTypes = requestedReportTypes;
            bean.TopPlayersFilterTypes = constants.TopPlayersFilterType;

            bean.RequestedReportWizard = new BLRequestedReportWizard( server );

            GUIDDictionary reportTypesAllDictionaries =
                ServiceManager.Reports.Common.Dictionaries.AllDictionaries.Instance.GetDictionary(
                    "DYID_REQUESTED_REPORT_TYPE", server
                );
            // Copies every report type except LotteryTickets, matching the wizard, which has no
            // filter for that type; the cast to a collection of pairs lets each entry be added as
            // a whole key-value pair.
            bean.ReportTypes = new System.Collections.Generic.Dictionary<BLBaseGUID, string>( );
            foreach( System.Collections.Generic.KeyValuePair<BLBaseGUID, string> reportType in reportTypesAllDictionaries )
            {
                if( !reportType.Key.Equals( requestedReportTypes.LotteryTickets ) )
                {
                    ( ( System.Collections.Generic.ICollection<System.Collections.Generic.KeyValuePair<BLBaseGUID, string>> )bean.ReportTypes ).Add( reportType );
                }
            }

            bean.CurrencyCode = sessionData.DefaultWalletCurrencyCode;

            bean.ActivePlayersListColumnsConfig = sessionData.ActivePlayersListColumnsConfig;
            bean.TopPlayersColumnsConfig = sessionData.TopPlayersColumnsConfig;

            bean.TournamentStatisticsFilterBean = new TournamentStatisticsFilterBean();
            // The tournament statistics logic is created only when the wizard holds a filter for
            // that type, while its filter bean is assigned either way. The dictionary value can be
            // cast to BLTournamentStatisticsFilter because CreateFilter builds exactly that type
            // for this key.
            if( bean.RequestedReportWizard.FiltersDictionary.ContainsKey( requestedReportTypes.TournamentStatistics ) )
            {
                tournamentStatisticsReportActionLogic = new TournamentStatisticsReportActionLogic( bean.TournamentStatisticsFilterBean,
                                                                                                   ( BLTournamentStatisticsFilter )
                                                                                                   bean.RequestedReportWizard.FiltersDictionary [
                                                                                                        requestedReportTypes.
                                                                                                            TournamentStatistics ], server );
            }

            // True when at least one of deposits, cash-outs or remote balance integration is
            // enabled on this server.
            bean.FinancialActivityEnabled = featureManager.HasFeatures( FeaturesSet.Or( new Feature( FeatureKeys.DEPOSITS ),
                                                                                                     new Feature( FeatureKeys.CASHOUTS ),
                                                                                                     new Feature( FeatureKeys.REMOTE_BALANCE_INTEGRATION ) ), server );
            bean.ClubGamesEnabled = featureManager.HasFeature( new Feature( FeatureKeys.RING_GAMES_BASE ), server );
            bean.TournamentsEnabled = featureManager.HasFeature( new Feature( FeatureKeys.TOURNAMENTS ), server );
            bean.CasinoGamesEnabled = featureManager.HasFeature( new Feature( FeatureKeys.CASINO_GAMES ), server );
            bean.RemoteGamesEnabled = featureManager.HasFeature( new Feature( FeatureKeys.REMOTE_GAMES_BASE ), server );
            bean.IsMultipleGeneralWallets = featureManager.HasFeature( new Feature( FeatureKeys.MULTIPLE_GENERAL_WALLETS ), server );
            bean.WebDocPageUrl = new WebDocPageUrl(server.Url);

            // Show returns at once, so Call ends while the form stays open; saving happens later
            // through bean.Save.
            RequestReportForm view = new RequestReportForm( bean );
            view.Show();
        }

        /// <summary>
        /// CreateTransport runs synchronously before the async call starts, so a selection that has
        /// no filter throws here and no request is sent.
        /// </summary>
        private void Save()
        {
            SimplifiedServiceCall.AsyncCall( MethodIdCM.CREATE_REQUESTED_REPORT, server, new object[ ]
            {
                bean.RequestedReportWizard.CreateTransport()
            }, typeof( Report.BLRequestedReport ), SavingCompleted );
        }

        /// <summary>
        /// OnSave receives whether the call loaded, even when logic errors follow; those errors are
        /// shown only after OnSave has run.
        /// </summary>
        private void SavingCompleted( object sender, AsyncCallEventArgs eventArgs )
        {
            bean.OnSave?.Invoke( eventArgs.IsLoaded );

            if( System.Linq.Enumerable.Any( eventArgs.LogicErrors ) )
            {
                ServiceManager.Reports.Common.GUI.GUIUtils.ShowLogicErrorMessages( eventArgs.LogicErrors );
            }
        }
    }
}
