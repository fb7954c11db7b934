/*
 * Drives the deposit bonus settings editor, for all users or for one player. The constructors
 * build an AllDepositBonusSettingsBean, point its SelectSettings, Reset and Save delegates at
 * private methods, and create a GroupOfDepositBonusSettingsActionLogic that shares the bean. Call
 * shows the form and then requests settings asynchronously: first with a null player GUID array,
 * then, if a player is set, with that player's id. Each result is indexed by payment system and
 * then currency, turned into bean rows, and the row matching the initial ids is loaded into the
 * action logic. Save sends only changed rows back to the server and reloads the report when the
 * call succeeds.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common;
using Com.Torsatra.ServiceManager.ReportsBase;
using Dictionaries = Com.Torsatra.ServiceManager.Reports.Common.Dictionaries;


// ReSharper disable PossibleInvalidOperationException
namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.Settings.BonusRates
{
    internal class AllDepositBonusSettingsActionLogic
	{
		private readonly IServer _server;
		private readonly AllDepositBonusSettingsBean _bean;
		private readonly IReportContext _reportContext;
		/// <summary>
		/// Null when the instance is built without a player; every method that must choose between
		/// the common and the player dictionaries tests this field.
		/// </summary>
		private readonly BLBaseGUID _playerId;
		/// <summary>
		/// Together with _initialPaymentSystemId, this picks the row that is selected once loading
		/// finishes.
		/// </summary>
		private readonly BLBaseGUID _initialCurrencyTypeId;
		private readonly BLBaseGUID _initialPaymentSystemId;
		/// <summary>
		/// Filled from the first response and keyed by payment system id, then by currency id.
		/// Reset and LoadActionLogic read it as the baseline, so the bean rows hold clones instead
		/// of these instances.
		/// </summary>
		private readonly Dictionary<BLBaseGUID, Dictionary<BLBaseGUID, BLDepositBonusSettingsRow>> _commonDepositBonusSettings;
		/// <summary>
		/// Same shape as the common dictionary, but filled only by the second request, which is
		/// made only when _playerId is set.
		/// </summary>
		private readonly Dictionary<BLBaseGUID, Dictionary<BLBaseGUID, BLDepositBonusSettingsRow>> _playerDepositBonusSettings;
		private readonly GroupOfDepositBonusSettingsActionLogic _actionLogic;

		public AllDepositBonusSettingsActionLogic(BLBaseGUID currencyId, BLBaseGUID paymentSystemId, IServer server, IReportContext reportContext)
		{
			_server = server;
			_reportContext = reportContext;
			_initialCurrencyTypeId = currencyId;
			_initialPaymentSystemId = paymentSystemId;
			_bean = new AllDepositBonusSettingsBean
			{
                FirstBean = new DepositBonusSettingsBean(),
				NextBean = new DepositBonusSettingsBean(),
				Settings = new List<AllDepositBonusSettingsBean.DepositBonusSettingRow>()
			};
			
			var sessionData = GetSessionData(server);

			var bonusSettingTypes = sessionData.Constants.BonusSettingTypes;
			// These are the bonus kinds that the group action logic is given to work with.
			var requiredBonusTypes = new[]
			{
				bonusSettingTypes.FlatAmount,
				bonusSettingTypes.PercentOfDeposit,
				bonusSettingTypes.TicketToSettings,
				bonusSettingTypes.TicketToTournament,
				bonusSettingTypes.UpgradeCpLevel,
				bonusSettingTypes.OfflinePrize,
				bonusSettingTypes.IncludeToGroup,
				bonusSettingTypes.ExcludeFromGroup,
				bonusSettingTypes.RandomPrize,
			};
			_commonDepositBonusSettings = new Dictionary<BLBaseGUID, Dictionary<BLBaseGUID, BLDepositBonusSettingsRow>>();
			_playerDepositBonusSettings = new Dictionary<BLBaseGUID, Dictionary<BLBaseGUID, BLDepositBonusSettingsRow>>();
			_actionLogic = new GroupOfDepositBonusSettingsActionLogic(_bean, requiredBonusTypes, server);

			// The form reaches this class only through these bean delegates.
			_bean.SelectSettings = SelectSettings;
			_bean.Reset = Reset;
			_bean.Save = Save;
		}

		/// <summary>
		/// Starts with the currency and payment system that are currently selected in the report
		/// row.
		/// </summary>
		public AllDepositBonusSettingsActionLogic(BLDepositBonusSetting settings, IServer server, IReportContext reportContext)
		: this(settings.Currency.Selected, settings.PaymentSystem.Selected, server, reportContext)
		{
		}

		/// <summary>
		/// _playerId is set here, after the chained constructors run. The Call request flow later
		/// depends on it being non-null to load player settings.
		/// </summary>
		public AllDepositBonusSettingsActionLogic(BLDepositBonusSetting settings, BLPlayer player, IServer server, IReportContext reportContext)
		: this(settings, server, reportContext)
		{
            _playerId = player.Guid;
            _bean.PlayerLogin = player.Account;
		}

        public Action<bool> OnSave { get; set; }

		private static BLSessionData GetSessionData(IServer server)
		{
			return SessionDataCache.Instance[server];
		}

		public void Call(Control owner = null, Action onCancel = null)
		{
			_bean.OnCancel = onCancel;
			// The form opens before any data is present. Rows arrive through the async callback,
			// which ends by invoking UpdateGUIAfterLoading.
			var depositBonusSettingsForm = new DepositBonusSettingsForm(_bean);
			if (owner != null)
			{
				depositBonusSettingsForm.Show(owner);
			}
			else
			{
				depositBonusSettingsForm.Show();
			}

			SimplifiedServiceCall.AsyncCall(MethodIdCM.GET_DEPOSIT_BONUS_SETTINGS,_server, new object[] {TLConverter.PrepareGUIDArray((BLBaseGUID)null)},
			typeof (BLDepositBonusSettingsRow), CommonDepositSettingsLoadingCompleted);
		}

		private void CommonDepositSettingsLoadingCompleted(object sender, AsyncCallEventArgs eventArgs)
		{
			// If the call did not load, nothing is added and UpdateGUIAfterLoading is never
			// invoked.
			if (eventArgs.IsLoaded)
			{
				foreach (BLDepositBonusSettingsRow bLDepositBonusSettings in eventArgs.Objects)
				{
					SetBonusSettings(_commonDepositBonusSettings, bLDepositBonusSettings);
				}

				// In common mode the common settings are shown directly. In player mode they are
				// kept only as a baseline, and the player's own settings are requested next.
				if (_playerId == null)
				{
					DepositSettingsLoadingCompleted(_commonDepositBonusSettings);
				}
				else
				{
					LoadPlayerDepositSettings();
				}
			}
		}

		/// <summary>
		/// Each payment system and currency pair becomes one row holding a clone, so edits never
		/// touch the dictionary entry. A row is marked specific when either half is non-default.
		/// Because the keys are unique, at most one row matches both initial ids.
		/// </summary>
		private void DepositSettingsLoadingCompleted(Dictionary<BLBaseGUID, Dictionary<BLBaseGUID, BLDepositBonusSettingsRow>> depositBonusSettings)
		{
			// Both display names are looked up by id with the indexer, so every id in the response
			// must be present in these lookups.
			var paymentSystems = Dictionaries.AllDictionaries.Instance.GetDictionary("SYNTH_PAYMENT_SYSTEMS", _server);
			var currencyCodes = GetSessionData(_server).GetCurrencyCodes();
			foreach (var paymentSystem in depositBonusSettings)
			{
				var paymentSystemId = paymentSystem.Key;
				foreach (var currency in paymentSystem.Value)
				{
					var currencyId = currency.Key;
					var depositBonusSetting = currency.Value;
					var depositBonusSettingRow = new AllDepositBonusSettingsBean.DepositBonusSettingRow(depositBonusSetting.Clone(), paymentSystems[paymentSystemId],
						currencyCodes[currencyId]) {IsSpecific = !depositBonusSetting.Default};
					_bean.Settings.Add(depositBonusSettingRow);
					if (paymentSystemId.Equals(_initialPaymentSystemId) && currencyId.Equals(_initialCurrencyTypeId))
					{
						_bean.SelectedSettingRow = depositBonusSettingRow;
						
					}
				}
			}
			// This must run after SelectedSettingRow is assigned, because LoadActionLogic reads
			// that row.
			LoadActionLogic();
            _bean.UpdateGUIAfterLoading?.Invoke(true);
        }

		private void PlayerDepositSettingsLoadingCompleted(object sender, AsyncCallEventArgs eventArgs)
		{
			if (eventArgs.IsLoaded)
			{
				foreach (BLDepositBonusSettingsRow bLDepositBonusSettings in eventArgs.Objects)
				{
					SetBonusSettings(_playerDepositBonusSettings, bLDepositBonusSettings);
				}

				DepositSettingsLoadingCompleted(_playerDepositBonusSettings);
			}
		}

		private void LoadPlayerDepositSettings()
		{
			SimplifiedServiceCall.AsyncCall(MethodIdCM.GET_DEPOSIT_BONUS_SETTINGS, _server, new object[] { TLConverter.PrepareGUIDArray(_playerId) },
			typeof(BLDepositBonusSettingsRow), PlayerDepositSettingsLoadingCompleted);
		}

		/// <summary>
		/// Save writes pending edits back into the currently loaded settings first, because
		/// LoadActionLogic clears the action logic before loading the selected row.
		/// </summary>
		private void SelectSettings()
		{
			_actionLogic.Save();
			LoadActionLogic();
		}

		/// <summary>
		/// Each specific row is replaced with a clone of the common settings for the same pair.
		/// IsChanged becomes true only when the stored player settings differ from the common ones.
		/// For example, a player entry equal to the common one is reset without being sent on Save.
		/// </summary>
		private void Reset()
		{
			foreach (var row in _bean.Settings)
			{
				if (row.IsSpecific)
				{
					var paymentSystemId = row.PaymentSystemId;
					var currencyId = row.CurrencyId;
					var common = _commonDepositBonusSettings[paymentSystemId][currencyId];
					var player = _playerDepositBonusSettings[paymentSystemId][currencyId];
					row.IsSpecific = false;
					row.IsChanged = !player.Equals(common);
					row.Reset(common.Clone());
				}
			}

			LoadActionLogic();
		}

		/// <summary>
		/// The group action logic flushes its edits before the changed rows are collected.
		/// _playerId is null in common mode, and the delete flag comes from the bean.
		/// </summary>
		private void Save()
		{
			_actionLogic.Save();
			var args = new BLSetDepositBonusSettingsArgs(
				_bean.Settings.Where(row => row.IsChanged).Select(row => row.DepositBonusSettings).ToList(), _playerId, _bean.DeletePersonalSettingsForAllUsers);
			SimplifiedServiceCall.AsyncCall(MethodIdCM.SET_DEPOSIT_BONUS_SETTINGS, _server, new object[] {args.CreateTransport() },
				typeof(BLDepositBonusSettingsRow),SavingCompleted);
		}

		/// <summary>
		/// OnSave receives the outcome first. The report is reloaded only on success, and the form
		/// is told the outcome last.
		/// </summary>
		private void SavingCompleted(object sender, AsyncCallEventArgs eventArgs)
		{
			var completed = eventArgs.IsLoaded;
            OnSave?.Invoke(completed);
            
            if(completed)
				_reportContext?.ReloadReport();
			_bean.UpdateGUIAfterSaving?.Invoke(completed);
		}

		/// <summary>
		/// The key is taken from the First half. A later row for the same payment system and
		/// currency replaces the earlier one.
		/// </summary>
		private void SetBonusSettings(Dictionary<BLBaseGUID, Dictionary<BLBaseGUID, BLDepositBonusSettingsRow>> dictionary, BLDepositBonusSettingsRow depositBonusSettings)
		{
			if (dictionary == null)
				dictionary = new Dictionary<BLBaseGUID, Dictionary<BLBaseGUID, BLDepositBonusSettingsRow>>();
			var paymentSystemId = depositBonusSettings.First.PaymentSystem;
			if (!dictionary.ContainsKey(paymentSystemId))
			{
				dictionary.Add(paymentSystemId, new Dictionary<BLBaseGUID, BLDepositBonusSettingsRow>());
			}
			var currencyId = depositBonusSettings.First.Currency;
			dictionary[paymentSystemId][currencyId] = depositBonusSettings;
		}

		/// <summary>
		/// In player mode the action logic gets the player's stored settings plus the common ones
		/// for comparison. In common mode it gets the common settings and a null comparison value.
		/// </summary>
		private void LoadActionLogic()
		{
			var selectedSettingRow = _bean.SelectedSettingRow;
			var selectedSettings = selectedSettingRow.DepositBonusSettings;
			var paymentSystemId = selectedSettingRow.PaymentSystemId;
			var currencyId = selectedSettingRow.CurrencyId;
			var player = (_playerId == null)
				? _commonDepositBonusSettings[paymentSystemId][currencyId]
				: _playerDepositBonusSettings[paymentSystemId][currencyId];
			var common = (_playerId == null)
				? null
				: _commonDepositBonusSettings[paymentSystemId][currencyId];
			_actionLogic.Clear();
			_actionLogic.Load(selectedSettings, player, common);
		}
	}
} 
