/*
 * Carries lookups, current selections and callbacks into the live tournament settings editor. It
 * holds no logic apart from IsReadOnly. The callbacks are public delegate fields rather than
 * properties, so the editor and its owner can assign or combine them directly.
 */
using System;
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Helpers;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.GUI;
using Com.Torsatra.ServiceManager.Reports.Common.Games;
using Com.Torsatra.ServiceManager.Reports.Common.Languages;
using Com.Torsatra.ServiceManager.Reports.Common.ServerConstants;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.CurrencyFilter;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.GameFilterItem;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Schedule;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.Settings.LiveTournaments
{
    internal class LiveTournamentSettingBean
    {
        public IDictionary<BLBaseGUID, BLLanguage> LanguagesDictionary { get; set; }

        public BLBaseGUID DefaultLanguageId { get; set; }

        public OperationType OperationType { get; set; }

        public bool TagsFeatureEnabled { get; set; }

        public TournamentType TournamentType { get; set; }

        public BLTournamentBreakType TournamentBreakTypes { get; set; }

        public BLOnceSchedule OnceSchedule { get; set; }

        /// <summary>
        /// Available wallet types, keyed by their id.
        /// </summary>
        public IReadOnlyDictionary<BLBaseGUID, BLWalletType> Wallets { get; set; }

        public PocketWalletCategories PocketWalletCategories { get; set; }

        public BLPasswordTypes PasswordTypes { get; set; }

        /// <summary>
        /// Null means no pocket type has been selected yet.
        /// </summary>
        public PocketType? SelectedPocketType { get; set; }

        public BLBaseGUID SelectedWalletId { get; set; }

        /// <summary>
        /// The editor is read-only only when OperationType is View; any other operation type leaves
        /// it editable.
        /// </summary>
        public bool IsReadOnly => OperationType == OperationType.View;

        public IDictionary<string, BLBaseGame> Games { get; set; }

        public bool IsSatellite { get; set; }

        public string TournamentSettingStatus { get; set; }

        /// <summary>
        /// Raised with the newly chosen tournament type.
        /// </summary>
        public Action<TournamentType> TournamentTypeChanged;

        /// <summary>
        /// The wallet-change callbacks are two separate delegates with different signatures, so
        /// setting one does not set the other.
        /// </summary>
        public Action<PocketWallet, string> WalletChanged;

        public Action<GamesSingleSelector> OnWalletChanged;

        /// <summary>
        /// OnSave takes a bool argument, while Save takes none.
        /// </summary>
        public Action<bool> OnSave;

        public Action Save;

        public BLClubGameTypes ClubGameTypes { get; set; }

        /// <summary>
        /// Time zone ids offered for the schedule.
        /// </summary>
        public IReadOnlyCollection<string> TimeZoneIds { get; set; }

        public WebDocPageUrl WebDocPageUrl { get; set; }
    }
}
