/*
 * Reads rummy tournament settings from the casino service and writes sit-and-go or tournament
 * settings back to it. The public static overloads that take an id fetch the settings through
 * LoadTournamentSettings and pass the result to the overloads that take a settings object. The two
 * save methods are instance methods and send their calls to the server held in the instance field.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.General;
using Com.Torsatra.ServiceManager.Helpers;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.Settings;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.Settings.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.Settings.Sit_N_Go;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Rummy.Settings.Sit_N_Go;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Rummy.Settings.Tournaments;
using Com.Torsatra.ServiceManager.Utils;
using Com.Torsatra.ServiceManager.UIComponents.WPF;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Rummy.Settings.Common
{
    internal class RummyTournamentHelper
    {
        private readonly IServer server;

        /// <summary>
        /// Builds a filter holding only the settings id and sends its transport form with
        /// GET_POKER_TOURNAMENT_SETTINGS. It asks for the result as BLRummyTournamentSettings and
        /// returns the first returned object. Rummy settings go through the same method id as poker
        /// settings, and only the requested type differs.
        /// </summary>
        private static BLRummyTournamentSettings LoadTournamentSettings(BLBaseGUID tournamentSettingsId, IServer server)
        {
            var filter = new BLTournamentSettingFilter { TournamentSettingsId = tournamentSettingsId };
            BaseMethodCall call = new CasinoServiceMethodCall(MethodIdCM.GET_POKER_TOURNAMENT_SETTINGS, new object[] { filter.CreateTransport() }, typeof(BLRummyTournamentSettings), server);
            call.Call();
            return CollectionUtils.GetFirstElement<BLRummyTournamentSettings>(call.ReturnedObjects);
        }

        /// <summary>
        /// Convenience overload: it loads by id first, so the server is used only for the fetch and
        /// not passed on.
        /// </summary>
        public static void ShowTournamentForm(BLBaseGUID tournamentSettingsId, IServer server, bool isReadOnly, string caption)
        {
            ShowTournamentForm(LoadTournamentSettings(tournamentSettingsId, server), isReadOnly, caption);
        }

        public static void ShowTournamentForm(BLRummyTournamentSettings tournament, bool isReadOnly, string caption)
        {
            var tournamentSettingsBean = new TournamentSettingsBean { EnableKnockout = false };
        }


        /// <summary>
        /// Same pattern as the tournament overload: it fetches by id, then delegates to the object
        /// overload.
        /// </summary>
        public static void ShowSitNGoForm(BLBaseGUID tournamentSettingsId, IServer server, bool isReadOnly, string caption)
        {
            ShowSitNGoForm(LoadTournamentSettings(tournamentSettingsId, server), isReadOnly, caption);
        }

        public static void ShowSitNGoForm(BLRummyTournamentSettings sitNGo, bool isReadOnly, string caption)
        {
            var sitNGoSettingsBean = new TournamentSettingsBean { EnableKnockout = false };
        }

        /// <summary>
        /// Sends the settings together with a false flag as a second argument and requests
        /// BLRummySitNGo as the result type. The method returns true whenever Call returns, and any
        /// exception from the call propagates to the caller.
        /// </summary>
        private bool SetSitNGo(BLBaseTournamentSetting obj)
        {
            BaseMethodCall call = new CasinoServiceMethodCall(MethodIdCM.SET_POKER_TOURNAMENT_SETTINGS, new object[]{obj, false},typeof(BLRummySitNGo), server);
            call.Call();

            return true;
        }

        /// <summary>
        /// Unlike the sit-and-go save, this sends the settings object alone and requests
        /// BLRummyTournament as the result type.
        /// </summary>
        private bool SetTournament(BLBaseTournamentSetting tournament)
        {
            try
            {
                BaseMethodCall call = new CasinoServiceMethodCall(MethodIdCM.SET_POKER_TOURNAMENT_SETTINGS,new object[]{tournament}, typeof(BLRummyTournament), server);
                call.Call();
            }
            catch (ServerLogicException exception)
            {
                // Only a server error coded INVALID_START_DATE is handled here. Its message is
                // shown as a warning and false is returned. Any other ServerLogicException is
                // rethrown with throw;, which keeps the original stack trace.
                if (!exception.ServerErrorCode.Equals("INVALID_START_DATE"))
                {
                    throw;
                }

                MessageHelper.ShowWarningMessage(exception.Message);
                return false;
            }

            return true;
        }
    }
}
