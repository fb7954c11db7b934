/*
 * Base view model for hand summaries. The constructor checks whether the hand has a tournament id
 * and builds the matching open-setting command, plus an explorer command for tournament hands
 * only. It also records whether the bounty jackpot feature is on. Description, Summary and
 * ConvertToBb are bindable properties, and a change to ConvertToBb calls a virtual hook that
 * subclasses override.
 */
using System;
using System.Data;
using System.Linq;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.ServerConstants;
using Com.Torsatra.ServiceManager.Reports.Registrators;
using DevExpress.Mvvm;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.HandsHistory.View.Summary
{
    internal abstract class SummaryViewModel : UIComponents.WPF.BaseViewModel
    {
        private bool convertToBb;
        private string description;
        private DataTable summary;

        protected SummaryViewModel(
            HistoryHand hand,
            SessionContext context,
            OpenSettingService openSettingService,
            OpenExplorerService explorerService)
        {
            this.BountyJackpotFeatureEnabled = context.Features.Contains(FeatureKeys.BOUNTY_JACKPOT);
            // A non-null tournament id is the only test for whether the hand is a tournament hand.
            this.IsTournament = hand.TournamentId != null;
            
            if (this.IsTournament)
            {
                this.OpenSettingEnabled = openSettingService.TournamentSetting.IsOpenEnabled(hand.TournamentType);
                // The lambdas capture the hand and read its ids only when the command runs.
                this.OpenSettingCommand = new DelegateCommand(() =>
                    openSettingService.TournamentSetting.Open(hand.TournamentType, hand.TournamentSettingId));
                // The explorer command is created only here, so it stays null for hands that are
                // not tournament hands.
                this.OpenExplorerCommand = new DelegateCommand(() =>
                    explorerService.ExploreTournament(hand.TournamentId, hand.TournamentType));
            }
            else
            {
                // Property patterns give false for any hand that is not a PokerHand, so other hand
                // types count as neither boost nor private.
                var isBoost = hand is PokerHand {Boost: true};
                var isPrivateTable = hand is PokerHand {IsPrivateTable: true};

                // The enabled state is worked out once during construction and is not recalculated
                // later.
                this.OpenSettingEnabled = openSettingService.TableSetting.IsOpenEnabled(isBoost, isPrivateTable, hand.IsTableSettingActive);
                this.OpenSettingCommand = new DelegateCommand(() =>
                    openSettingService.TableSetting.Open(hand.TableSettingId, isBoost, hand.IsTableSettingActive));
            }
        }

        public bool ConvertToBb
        {
            get => this.convertToBb;

            set
            {
                // The hook runs only when SetPropertyValue returns true, so assigning the current
                // value does not call it.
                if (this.SetPropertyValue(ref this.convertToBb, value))
                {
                    this.OnConvertToBbChanged();
                }
            }
        }

        public string Description
        {
            get => this.description;
            set => this.SetPropertyValue(ref this.description, value);
        }

        public bool BountyJackpotFeatureEnabled { get; }
        public bool IsTournament { get; }
        public bool OpenSettingEnabled { get; }
        public DelegateCommand OpenSettingCommand { get; }
        public DelegateCommand OpenExplorerCommand { get; }

        public DataTable Summary
        {
            get => this.summary;
            set => this.SetPropertyValue(ref this.summary, value);
        }

        /// <summary>
        /// Empty by default, so the flag only affects the view unless a subclass overrides this
        /// hook.
        /// </summary>
        protected virtual void OnConvertToBbChanged()
        {
        }
    }
}
