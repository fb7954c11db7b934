/*
 * Lets the user enter a deposit amount and pick its currency, then shows that amount converted
 * into every other known currency in a label beside the editors. Init must be given a filled
 * CurrenciesBean before any edit, because both editors share one EditValueChanged handler that
 * reads the bean's currencies and exchange rates. SetValidationProvider attaches a
 * NullValidationRule to the amount editor and validates it again after each Validated event. Value
 * pairs the amount with the selected currency.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.GUI;
using Com.Torsatra.ServiceManager.UIComponents.BaseUIC;
using Com.Torsatra.ServiceManager.UIComponents.BaseUIC.ValidationRules;
using Com.Torsatra.ServiceManager.Utils;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.DXErrorProvider;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Common.Currencies
{
	internal class CurrencyValuesControl : XtraUserControl
	{
		private CurrenciesBean bean;

		private DXValidationProvider validationProvider;

		private IContainer components;

		private LabelControl currenciesLabelControl;

		private ComboBoxEdit currencyComboBoxEdit;

		private TextEdit depositTextEdit;

		/// <summary>
		/// Unboxes EditValue directly, so the editor must hold a decimal; the constructor and Init
		/// both store one.
		/// </summary>
		private decimal DepositSum
		{
			get
			{
				return (decimal)depositTextEdit.EditValue;
			}
			set
			{
				depositTextEdit.EditValue = value;
			}
		}

		public CurrencyMoney Value => new CurrencyMoney(DepositSum, SelectedCurrency);

		/// <summary>
		/// Null until the combo has a selected item.
		/// </summary>
		private BLBaseGUID SelectedCurrency
		{
			get
			{
				if (currencyComboBoxEdit.SelectedItem == null)
				{
					return null;
				}
				return ComboHelper.GetSelectedKey<BLBaseGUID>((ComboBoxEdit)(object)currencyComboBoxEdit);
			}
		}

		public CurrencyValuesControl()
		{
			InitializeComponent();
			DevExpressControlHelper.SetTextEditMask(depositTextEdit, LocalValidityMasks.Currency);
			// Clears the designer placeholder text.
			currenciesLabelControl.Text = string.Empty;
			DepositSum = decimal.Zero;
		}

		public void SetValidationProvider(DXValidationProvider validationProvider)
		{
			this.validationProvider = validationProvider;
			validationProvider.SetValidationRule(depositTextEdit, new NullValidationRule());
			((Control)(object)depositTextEdit).Validated += depositTextEdit_Validated;
		}

		/// <summary>
		/// Preselects the currency of the given sum, or the bean's default currency with amount 0
		/// when no sum is given.
		/// </summary>
		public void Init(CurrenciesBean bean, CurrencyMoney? depositSum)
		{
			this.bean = bean;
			if (depositSum.HasValue)
			{
				bean.CurrencyCodes.AddComboDictionaryItems(depositSum.Value.Currency, (ComboBoxEdit)(object)currencyComboBoxEdit);
				DepositSum = depositSum.Value.Value;
			}
			else
			{
				bean.CurrencyCodes.AddComboDictionaryItems(bean.DefaultCurrency, (ComboBoxEdit)(object)currencyComboBoxEdit);
				DepositSum = decimal.Zero;
			}
		}

		private void depositTextEdit_Validated(object sender, EventArgs e)
		{
			validationProvider.Validate((Control)sender);
		}

		/// <summary>
		/// Runs for both editors; while no currency is chosen or the amount is zero, nothing is
		/// converted and the label is cleared.
		/// </summary>
		private void depositEditors_EditValueChanged(object sender, EventArgs e)
		{
			if (SelectedCurrency != null && DepositSum != decimal.Zero)
			{
				IDictionary<BLBaseGUID, decimal> exchanges = bean.ExchangesDictionary;
				ICollection<string> currencyLables = new List<string>();
				foreach (BLBaseGUID currency in bean.Currencies.Keys)
				{
					if (!currency.Equals(SelectedCurrency))
					{
						// Rates are relative to the default currency, so the selected rate divided
						// by the target rate, times the amount, converts it: rates 2 and 0.5 with
						// amount 10 give 2 / 0.5 * 10 = 40, then truncated to two decimals. Every
						// key of Currencies needs a rate.
						decimal value = (exchanges[SelectedCurrency] / exchanges[currency] * DepositSum).TruncateTo2DecimalPlaces();
						CurrencyMoney money = new CurrencyMoney(value, currency);
						currencyLables.Add(money.ToString(bean.FormatProvider));
					}
				}
				((Control)(object)currenciesLabelControl).Text = (currencyLables.IsEmpty() ? string.Empty : currencyLables.GetCommaSeparatedString());
			}
			else
			{
				((Control)(object)currenciesLabelControl).Text = string.Empty;
			}
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.currenciesLabelControl = new LabelControl();
			this.currencyComboBoxEdit = new ComboBoxEdit();
			this.depositTextEdit = new TextEdit();
			((ISupportInitialize)this.currencyComboBoxEdit.Properties).BeginInit();
			((ISupportInitialize)this.depositTextEdit.Properties).BeginInit();
			this.SuspendLayout();
			// 
			// currenciesLabelControl
			// 
			this.currenciesLabelControl.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			this.currenciesLabelControl.AutoEllipsis = true;
			this.currenciesLabelControl.AutoSizeMode = LabelAutoSizeMode.None;
			this.currenciesLabelControl.Location = new Point(143, 3);
			this.currenciesLabelControl.Name = "currenciesLabelControl";
			this.currenciesLabelControl.Size = new Size(49, 13);
			this.currenciesLabelControl.TabIndex = 2;
			this.currenciesLabelControl.Text = "currencies";
			// 
			// currencyComboBoxEdit
			// 
			this.currencyComboBoxEdit.Location = new Point(76, 0);
			this.currencyComboBoxEdit.Name = "currencyComboBoxEdit";
			this.currencyComboBoxEdit.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
			this.currencyComboBoxEdit.Properties.TextEditStyle = TextEditStyles.DisableTextEditor;
			this.currencyComboBoxEdit.Size = new Size(61, 20);
			this.currencyComboBoxEdit.TabIndex = 1;
			this.currencyComboBoxEdit.EditValueChanged += new EventHandler(this.depositEditors_EditValueChanged);
			// 
			// depositTextEdit
			// 
			this.depositTextEdit.Location = new Point(0, 0);
			this.depositTextEdit.Name = "depositTextEdit";
			this.depositTextEdit.Properties.Appearance.Options.UseTextOptions = true;
			this.depositTextEdit.Properties.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
			this.depositTextEdit.Size = new Size(70, 20);
			this.depositTextEdit.TabIndex = 0;
			this.depositTextEdit.EditValueChanged += new EventHandler(this.depositEditors_EditValueChanged);
			// 
			// CurrencyValuesControl
			// 
			this.AutoScaleDimensions = new SizeF(6F, 13F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.Controls.Add(this.currenciesLabelControl);
			this.Controls.Add(this.currencyComboBoxEdit);
			this.Controls.Add(this.depositTextEdit);
			this.Name = "CurrencyValuesControl";
			this.Size = new Size(197, 20);
			((ISupportInitialize)this.currencyComboBoxEdit.Properties).EndInit();
			((ISupportInitialize)this.depositTextEdit.Properties).EndInit();
			this.ResumeLayout(false);
		}
	}
}
