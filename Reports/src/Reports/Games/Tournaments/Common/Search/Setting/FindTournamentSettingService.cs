/*
 * Supplies the tournament setting search with its server method, its filter and its row type; the
 * shared search call, wallet filtering and counting live in TournamentSearchService. The status
 * and kind lists are fixed at construction, and every search sends them with the typed caption
 * mask.
 */
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Search.Setting
{
    /// <summary>
    /// Finds tournament settings of the given statuses (any when none are given) and kinds by
    /// their caption.
    /// </summary>
    internal class FindTournamentSettingService : TournamentSearchService<BLFoundTournamentSetting, FoundTournamentSettingRow>
    {
        private readonly IReadOnlyList<BLBaseGUID> statuses;
        private readonly IReadOnlyList<BLBaseGUID> tourneyTypes;

        public FindTournamentSettingService(IReadOnlyList<BLBaseGUID> statuses, IReadOnlyList<BLBaseGUID> tourneyTypes,
            WalletAttributes walletAttributes, IServer server)
            : base(walletAttributes, server)
        {
            this.statuses = statuses;
            this.tourneyTypes = tourneyTypes;
        }

        protected override MethodId MethodId => MethodIdCM.FIND_ALL_TOURNAMENT_SETTINGS;

        /// <summary>
        /// The mask arrives non-null from the base class. A null list sends null in the filter; a
        /// given list is sent as a GUID array.
        /// </summary>
        protected override object CreateFilter(string mask)
        {
            return new TFindTournamentSettingsFilter
            {
                caption = mask,
                statuses = statuses == null ? null : TLConverter.PrepareGuidArray(statuses),
                tourneyTypes = tourneyTypes == null ? null : TLConverter.PrepareGuidArray(tourneyTypes)
            };
        }

        protected override FoundTournamentSettingRow CreateRow(BLFoundTournamentSetting found)
        {
            return new FoundTournamentSettingRow(found);
        }
    }
}
