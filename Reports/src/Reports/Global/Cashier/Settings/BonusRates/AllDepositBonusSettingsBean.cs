/*
 * Holds the state shared between the action logic and the deposit bonus settings form: the list of
 * rows, the selected row, the player login and the delete-for-all-users flag. It also exposes
 * handler fields that the action logic fills in (Reset, Save, SelectSettings) or invokes
 * (UpdateGUIAfterLoading, UpdateGUIAfterSaving). IsChanged and IsSpecific combine the FirstBean
 * and NextBean sub-beans with OR. The nested DepositBonusSettingRow pairs one settings row with
 * the display names of its payment system and currency.
 */
using System;
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Reports.Common;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.Settings.BonusRates
{
    internal class AllDepositBonusSettingsBean
    {
        private IList<DepositBonusSettingRow> _settings;
        private DepositBonusSettingRow _selectedSettingRow;
        private string _playerLogin;
        private bool _deletePersonalSettingsForAllUsers;
        private DepositBonusSettingsBean firstBean;
        private DepositBonusSettingsBean nextBean;
        /// <summary>
        /// Assigned by the action logic constructor; until then these handlers are null.
        /// </summary>
        public SimpleHandler Reset;
        public SimpleHandler Save;
        /// <summary>
        /// Invoked with true after rows are built and the selected row is loaded.
        /// </summary>
        public BoolHandler UpdateGUIAfterLoading;
        /// <summary>
        /// Invoked with the save call's outcome after OnSave and any report reload.
        /// </summary>
        public BoolHandler UpdateGUIAfterSaving;
        public SimpleHandler SelectSettings;
        public Action OnCancel { get; set; }
		public IList<DepositBonusSettingRow> Settings
		{
			get { return _settings; }
			set { _settings = value; }
		}

		public DepositBonusSettingRow SelectedSettingRow
		{
			get { return _selectedSettingRow; }
			set { _selectedSettingRow = value; }
        }

        public string PlayerLogin
        {
            get { return _playerLogin; }
            set { _playerLogin = value; }
        }

		public bool DeletePersonalSettingsForAllUsers
		{
			get { return _deletePersonalSettingsForAllUsers; }
			set { _deletePersonalSettingsForAllUsers = value; }
		}

		public DepositBonusSettingsBean FirstBean
		{
            get { return firstBean; }
			set { firstBean = value; }
		}

		public DepositBonusSettingsBean NextBean
		{
			get { return nextBean; }
			set { nextBean = value; }
		}

		/// <summary>
		/// True if either the first-deposit or the next-deposit sub-bean reports a change.
		/// </summary>
		public bool IsChanged
		{
			get { return firstBean.IsChanged||nextBean.IsChanged; }
		}

        public bool IsSpecific
        {
            get { return firstBean.IsSpecific||nextBean.IsSpecific; }
        }

        public BoolHandler UpdateGuiAfterDepositSettingLoading;

        /// <summary>
        /// Its ids are read from the First half of the wrapped settings. Only its settings instance
        /// can be replaced, and only through Reset.
        /// </summary>
        public class DepositBonusSettingRow
		{
			private BLDepositBonusSettingsRow depositBonusSettings;
			private readonly string paymentSystem;
			private readonly string currency;
			private bool isSpecific;
			private bool isChanged;

			/// <summary>
			/// paymentSystem and currency are display strings, not ids, and cannot be changed after
			/// construction.
			/// </summary>
			public DepositBonusSettingRow(BLDepositBonusSettingsRow depositBonusSettings, string paymentSystem, string currency)
			{
				this.depositBonusSettings = depositBonusSettings;
				this.paymentSystem = paymentSystem;
				this.currency = currency;
			}

			public BLDepositBonusSettingsRow DepositBonusSettings
			{
				get { return depositBonusSettings; }
			}

			public BLBaseGUID PaymentSystemId
			{
				get { return depositBonusSettings.First.PaymentSystem; }
			}

			public BLBaseGUID CurrencyId
			{
				get { return depositBonusSettings.First.Currency; }
			}

			public string PaymentSystem
			{
				get { return paymentSystem; }
			}

			public string Currency
			{
				get { return currency; }
			}

			public bool IsSpecific
			{
				get { return isSpecific; }
				set { isSpecific = value; }
			}

			public bool IsChanged
			{
				get { return isChanged; }
				set { isChanged = value; }
			}

			/// <summary>
			/// Only the settings instance is swapped; the caller adjusts IsSpecific and IsChanged
			/// itself.
			/// </summary>
			public void Reset(BLDepositBonusSettingsRow depositBonusSettings)
			{
				this.depositBonusSettings = depositBonusSettings;
			}
		}
	}
}
