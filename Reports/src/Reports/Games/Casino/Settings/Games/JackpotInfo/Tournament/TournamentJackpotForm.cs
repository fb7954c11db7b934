/*
 * Dialog for creating or editing a tournament jackpot. It exposes the name, wallet, amounts and
 * win chance as properties that a TournamentJackpotPresenter reads and writes, and hands the prize
 * pool distribution and payout sub-controls to it as views. SetPresenter must be called before
 * Save or Help is clicked, because both handlers call the presenter directly. SetWallets must
 * supply currency codes before the wallet selection changes, because the wallet handler and the
 * tooltip look up the selected wallet in that dictionary. Save validates, disables itself and
 * calls the presenter, which answers through OnSaveCompleted.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.GUI;
using Com.Torsatra.ServiceManager.Reports.Properties;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.Settings.Games.JackpotInfo.Tournament.PayoutSettings;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.Settings.Games.JackpotInfo.Tournament.PrizePoolDistribution;
using Com.Torsatra.ServiceManager.UIComponents.BaseUIC;
using Com.Torsatra.ServiceManager.UIComponents.BaseUIC.ValidationRules;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.Settings.Games.JackpotInfo.Tournament
{
	internal partial class TournamentJackpotForm : BaseForm
	{
		/// <summary>
		/// Chance values are in percent, matching the percent mask and the "%" label, so 0.001M
		/// means 0.001 %.
		/// </summary>
		private const decimal DEFAULT_CHANCE = 0.001M;
		private const decimal MIN_CHANCE     = 0.00001M;

		private TournamentJackpotPresenter                           presenter;
		private IReadOnlyDictionary<BLBaseGUID, string>              walletCurrencyCodes;

		/// <summary>
		/// Holds the setup shared by the public constructor: input masks first, then validation
		/// rules, both after the designer has built the editors.
		/// </summary>
		private TournamentJackpotForm()
		{
			this.InitializeComponent();

			ValidityData amountMask = LocalValidityMasks.Currency;
			this.currentAmountTextEdit.SetTextEditMask( amountMask );
			this.initialAmountTextEdit.SetTextEditMask( amountMask );
			this.chanceTextEdit.SetTextEditMask( LocalValidityMasks.Percent2_5 );

			this.validationProvider.SetValidationRule( this.nameTextEdit    , new TrimmedStringRequiredValidationRule() );
			// Chance is rejected below MIN_CHANCE or above 99.99999 percent.
			this.validationProvider.SetValidationRule( this.chanceTextEdit  , new MinMaxValidationRule( MIN_CHANCE, 99.99999M ) );
		}


		/// <summary>
		/// Only Create seeds a default chance and the create title; any other operation keeps the
		/// edit title and leaves the values for the presenter to fill.
		/// </summary>
		public TournamentJackpotForm( OperationType operationType ) : this()
		{
			string title = Resources.EDIT_TOURNAMENT_JACKPOT;
			if ( operationType == OperationType.Create )
			{
				this.ChanceToWin = DEFAULT_CHANCE;
				title            = Resources.CREATE_TOURNAMENT_JACKPOT;
			}
			this.SetText( title );
		}


		public string                             JackpotName
		{
			// Trimming here matches the trimmed-required rule on the editor, so a name of only
			// spaces fails validation and never reaches the presenter.
			get { return this.nameTextEdit.Text.Trim(); }
			set { this.nameTextEdit.Text = value; }
		}

		public BLBaseGUID                         Wallet
		{
			get { return this.walletGroupedComboBoxControl.GetSelectedKey<BLBaseGUID>(); }
			set { ComboHelper.SelectItemByKey( value, this.walletGroupedComboBoxControl ); }
		}
		
		public decimal                            CurrentAmount
		{
			// The cast needs EditValue to hold a boxed decimal; the designer seeds both amount
			// editors with decimal zero.
			get => ( decimal )this.currentAmountTextEdit.EditValue;
			set => this.currentAmountTextEdit.EditValue = value;
		}		

		public decimal                            InitialAmount
        {
			get => ( decimal )this.initialAmountTextEdit.EditValue;
			set => this.initialAmountTextEdit.EditValue = value;
		}

		public decimal                            ChanceToWin
        {
			// The designer gives this editor no initial value, so it gets one only from the Create
			// constructor or this setter.
			get => ( decimal )this.chanceTextEdit.EditValue;
			set => this.chanceTextEdit.EditValue = value;
		}

		public IPrizePoolDistributionView         PrizePoolDistributionView  => this.prizePoolDistributionControl;
		public IPayoutSettingsView            PayoutSettingsView     => this.payoutSettingsControl;


		public void SetPresenter( TournamentJackpotPresenter presenter )
		{
			this.presenter = presenter;
		}

		public void DisableNameAndWalletEdit()
        {
			this.nameTextEdit.Enabled   = false;
			this.walletGroupedComboBoxControl.Enabled = false;
        }

		/// <summary>
		/// The separator sits between the current and initial rows, so it is hidden together with
		/// the current-amount row.
		/// </summary>
		public void HideCurrentAmount()
        {
			this.layoutControl.HideItem( this.currentLayoutControlItem );
			this.layoutControl.HideItem( this.currentCurrencyCodeLabelItem );
			this.layoutControl.HideItem( this.simpleSeparator );
		}


		/// <summary>
		/// The codes are stored before the items are added, so they are already in place when a
		/// wallet selection change reads them.
		/// </summary>
		public void SetWallets( IReadOnlyDictionary<string, IReadOnlyList<BLWalletType>> walletTypes, IReadOnlyDictionary<BLBaseGUID, string> walletCurrencyCodes )
        {
			this.walletCurrencyCodes = walletCurrencyCodes;

			this.walletGroupedComboBoxControl.AddItems( this.GetWalletCategoryItems( walletTypes ) );
		}


		private IReadOnlyDictionary<string, IReadOnlyList<ComboDictionaryItem<BLBaseGUID>>> GetWalletCategoryItems( IReadOnlyDictionary<string, IReadOnlyList<BLWalletType>> walletTypes )
		{
			// Each category name becomes a group, and each wallet in it becomes an item keyed by
			// its Guid and shown by its name.
			return walletTypes.ToDictionary( keyValuePair => keyValuePair.Key, keyValuePair => GetWalletItems( keyValuePair.Value ) );
		}


		private static IReadOnlyList<ComboDictionaryItem<BLBaseGUID>> GetWalletItems( IReadOnlyList<BLWalletType> walletTypes )
		{
			return walletTypes.Select( walletType => new ComboDictionaryItem<BLBaseGUID>( walletType.Guid, walletType.Name ) ).ToList();
		}
		

		private void EnableSave( bool enabled )
		{
			this.saveSimpleButton.Enabled = enabled;
		}


		private void SetText( string text )
		{
			this.Text = text;
		}


		private void initialAmountTextEdit_EditValueChanged( object sender, EventArgs e )
		{
			this.UpdateInitialAmountTooltip();
		}


        private void UpdateInitialAmountTooltip()
        {
			// An InitialAmount of 500 with a wallet code of EUR gives "500 EUR". A zero or
			// negative amount falls back to the generic phrase and skips the currency lookup.
			string initialAmountText = this.InitialAmount > 0 ? $"{this.InitialAmount} {this.walletCurrencyCodes[this.Wallet]}" : "initial amount";
			string text              = $"If jackpot is less than {initialAmountText} system will automatically add money to jackpot";
			this.initialLayoutControlItem.OptionsToolTip.IconToolTip = text;
		}


        private void saveSimpleButton_Click(object sender, EventArgs e)
        {
			// The checks short-circuit: distribution rows are validated only when the field rules
			// pass.
			if ( !this.validationProvider.Validate() || !this.prizePoolDistributionControl.ValidateRows() )
				return;

			// Save stays disabled while the presenter works, so a second click cannot start
			// another save; OnSaveCompleted re-enables it on failure.
			this.EnableSave( false );
			this.presenter.Save();
		}


        public void OnSaveCompleted( bool isLoaded )
		{
			// Save may complete off the UI thread, so the close or re-enable is marshalled through
			// Invoke. A failed save re-enables Save; a successful one closes the dialog. A dialog
			// closed while the save was pending ignores the answer.
			if ( this.IsDisposed || !this.IsHandleCreated )
				return;
			this.Invoke( new MethodInvoker( () =>
			                                {
				                                if ( isLoaded )
					                                this.Close();
				                                else
					                                this.EnableSave( true );
			                                } ) );
		}


        private void cancelSimpleButton_Click( object sender, EventArgs e )
		{
			this.Close();
		}

        private void helpHyperlinkLabelControl_Click(object sender, EventArgs e)
        {
			this.presenter.OpenWebDocPage();
        }


        private void walletGroupedComboBoxControl_EditValueChanged(object sender, EventArgs e)
        {
			// Every wallet that can be selected must have an entry in walletCurrencyCodes. Both
			// labels show the code, and the tooltip is rebuilt because it includes the code too.
			string currencyCode = this.walletCurrencyCodes[this.Wallet];
			this.currentCurrencyCodeLabelItem.Text = currencyCode;
			this.initialCurrencyCodeLabelItem.Text = currencyCode;

			this.UpdateInitialAmountTooltip();
		}
	}
}
