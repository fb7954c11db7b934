/*
 * Builds one row of a tournament settings list from a transport settings object while it is being
 * constructed. Every display value is computed once in the constructor and then held in a get-only
 * property, so a row never changes after it is built. The name is chosen by language order, and
 * the game caption and currency come from the session's game configuration, with a fallback for
 * games it does not know.
 */
using System.Linq;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.Games;
using Com.Torsatra.ServiceManager.Reports.Registrators;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.LocalizedText;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Common.Tags;
using Com.Torsatra.ServiceManager.ReportsBase.Selectors;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.Settings.Report
{
    /// <summary>
    /// A row of a tournament settings list: the setting's name in the default language first,
    /// its series, game, currency, buy-in and status.
    /// </summary>
    [ClassVersion("1.0")]
    internal abstract class BLBaseTournamentSettingReport : BLReportBase
    {
        protected BLBaseTournamentSettingReport(TAbstractTournamentSettings settings, IServer server)
            : base(settings, server)
        {
            // Orders the captions by the session's languages, with the default language id given
            // so that its caption sorts first.
            var languageComparer = new LocalizedTextComparer(SessionData.Languages, SessionData.Options.DefaultLanguageId);
            // Takes the value of the caption that sorts first; when the settings carry no captions
            // at all, FirstOrDefault leaves Name null.
            Name = TLConverter.GetLocalizedStrings(settings.captions).OrderBy(caption => caption, languageComparer).Select(caption => caption.Value).FirstOrDefault();
            SeriesName = settings.seriesName;
            // The null check keeps a missing game name from reaching the dictionary lookup; a name
            // that is missing or not configured leaves game null.
            BLBaseGame game = settings.gameName != null && SessionData.GamesConfig.GamesDictionary.TryGetValue(settings.gameName, out BLBaseGame found) ? found : null;
            // Uses the configured caption when the game is known, and otherwise the raw game name
            // from the settings, which may itself be null.
            Game = game?.Caption ?? settings.gameName;
            // The currency is only resolved through a known game's wallet, so a game the
            // configuration does not know leaves the Currency column empty.
            CurrencyCode = game == null ? null : SessionData.GetWalletCurrencyCode(game.Wallet);
            BuyInCost = TLConverter.GetMoney(settings.totalCost);
            // Shows the status through a selector over the tournament settings status dictionary,
            // the same dictionary the list filter uses for its status choice.
            Status = TLConverter.GetTypesSelector("DYID_TOURNAMENT_SETTINGS_STATUS", server, settings.status);
            Tags = new BLStrings(settings.tags);
        }

        protected BLBaseTournamentSettingReport()
        {
        }

        [CommonCategory]
        [DisplayText("Tournament setting ID")]
        public string TournamentSettingId => BLHelper.GuidToShortString(Guid);

        [CommonCategory]
        [DisplayText("Name")]
        public string Name { get; }

        [CommonCategory]
        [DisplayText("Series name")]
        public string SeriesName { get; }

        [CommonCategory]
        [DisplayText("Currency")]
        public string CurrencyCode { get; }

        [CommonCategory]
        [DisplayText("Game")]
        public string Game { get; }

        [CommonCategory]
        [DisplayText("Buy-in cost")]
        public Money BuyInCost { get; }

        [CommonCategory]
        [DisplayText("Tags")]
        [Feature(FeatureKeys.TAGS)]
        public BLStrings Tags { get; }

        [CommonCategory]
        [DisplayText("Status")]
        public TypesSelector Status { get; }
    }
}
