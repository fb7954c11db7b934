/*
 * Drives the Boost checkbox of poker tournament settings. It tracks through the messenger whether
 * the selected poker game supports boost, and reacts to multi-entry and shootout option changes.
 * The option is editable only when creating or cloning a tournament, or for a satellite without a
 * Guid, and then only if the game supports boost. When the user toggles the option it broadcasts a
 * BoostCheckedMessage. Save and Reset write BoostPoker on the poker setting.
 */
using Com.Torsatra.ServiceManager.Helpers;
using Com.Torsatra.ServiceManager.Reports.Common.CheckOption;
using Com.Torsatra.ServiceManager.Reports.Common.GUI;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.Settings;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.Settings.View.General;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.Settings.View.General.Entries;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.Settings.View.General.Game;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.Settings.View.General.Shootout;
using DevExpress.Mvvm;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.Settings.Common.View.General.Boost
{
	internal class BoostViewModel : BasePokerTournamentSettingOptionViewModel
	{
		private readonly IMessenger messenger;
		/// <summary>
		/// Holds the Boost flag from the latest PokeGameChangedMessage, and stays false until such
		/// a message arrives.
		/// </summary>
		private bool isBoostGame;

		public BoostViewModel(IMessenger messenger) : base(TounamentSettingOptionType.Boost)
		{
			this.messenger = messenger;
			// Multi-entry and shootout messages share one handler through their common
			// BaseOptionCheckedMessage type.
			messenger.Register<MultiEntryCheckedMessage>(this, OnBoostOptionCheckedMessage);
			messenger.Register<ShootoutCheckedMessage>(this, OnBoostOptionCheckedMessage);
			messenger.Register<PokeGameChangedMessage>(this, OnPokeGameChangedMessage);
		}

		protected override WebDocPage DocPage => WebDocPages.DOCS_URL_TOURNEY_BOOST_START;

		/// <summary>
		/// When boost is editable and the game supports it, the inherited handling runs. When the
		/// game lacks boost the message is ignored, and when boost is not editable the option is
		/// disabled.
		/// </summary>
		private void OnBoostOptionCheckedMessage(BaseOptionCheckedMessage message)
		{
			if (IsBoostEnabled())
			{
				if (isBoostGame)
				{
					OnOptionCheckedMessage(message);
				}
			}
			else
			{
				OptionEnabled = false;
			}
		}

		protected override void OnCheckOption(bool optionChecked)
		{
			// Broadcasts the new state so that other options can react.
			messenger.Send(new BoostCheckedMessage(optionChecked));
		}

		private void OnPokeGameChangedMessage(PokeGameChangedMessage message)
		{
			// The flag is stored first so that later multi-entry or shootout messages see the
			// current game.
			isBoostGame = message.Boost;
			if (IsBoostEnabled())
			{
				EnableOption(isBoostGame);
				return;
			}

			OptionEnabled = false;
		}

		private bool IsBoostEnabled()
		{
			if (bean.OperationType == OperationType.Create || bean.OperationType == OperationType.Clone)
			{
				return true;
			}

			// Editing an existing non-satellite tournament returns false. A null tournamentSetting
			// gives a null Guid, so a satellite then returns true.
			return bean.IsSatellite && tournamentSetting?.Guid is null;
		}

		public override void Load(TournamentSettingsBean bean)
		{
			base.Load(bean);
			// base.Load runs first, and the view is shown only when the boost feature flag is on.
			Show(bean.BoostTournamentFeatureEnabled);
		}

		public override void SetDefault()
		{
			OptionChecked = false;
		}

		/// <summary>
		/// Reads the stored flag through the poker cast of the inherited setting.
		/// </summary>
		protected override bool CalcCheckOption(BLBaseTournamentSetting tournamentSetting)
		{
			return PokerTournamentSetting.BoostPoker;
		}

		protected override void SaveInternal()
		{
			// Persists the checkbox state into the poker setting.
			PokerTournamentSetting.BoostPoker = OptionChecked;
		}

		protected override void Reset()
		{
			// Clears boost on the setting, independently of the checkbox state.
			PokerTournamentSetting.BoostPoker = false;
		}
	}
}
