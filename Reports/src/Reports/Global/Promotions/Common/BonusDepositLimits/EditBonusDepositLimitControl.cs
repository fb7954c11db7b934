/*
 * Edits one currency's limit amount as a single row: a label with the currency code and name, a
 * check box, and a masked amount box. Init picks the row's role. The default-currency row hides
 * the check box, stays editable, and raises AmountChanged on every edit. Other rows show the check
 * box. While a row is unchecked it is read-only, and UpdateAmount fills it from the default amount
 * converted by the exchange rate. SetValidationProvider must run before Init, because unchecking
 * the box and leaving the amount box both use the provider.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.GUI;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.Currencies;
using Com.Torsatra.ServiceManager.UIComponents.BaseUIC;
using Com.Torsatra.ServiceManager.UIComponents.BaseUIC.ValidationRules;
using Com.Torsatra.ServiceManager.Utils;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.DXErrorProvider;
using BLBaseGUID = Com.Torsatra.ServiceManager.BizLogic.BLBaseGUID;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Promotions.Common.BonusDepositLimits
{
    internal class EditBonusDepositLimitControl : XtraUserControl
    {
        /// <summary>
        /// Default-row tooltips: {0} is the default currency code. One is shown while the default
        /// amount is empty.
        /// </summary>
        private const string MIN_DEPOSIT_DEFAULT_CURRENCY_TOOLTIP =
            "{0} deposits will not be limited.\nTo limit deposits, please enter min deposit amount";

        private const string MAX_DEPOSIT_DEFAULT_CURRENCY_TOOLTIP =
            "{0} deposits will not be limited.\nTo limit deposits, please enter max deposit amount";

        private const string MAX_BONUS_DEFAULT_CURRENCY_TOOLTIP =
            "{0} bonuses will not be limited.\nTo limit bonuses, please enter max bonus amount";

        private const string MIN_BET_DEFAULT_CURRENCY_TOOLTIP =
            "{0} bets will not be limited.\nTo limit bets, please enter min bet amount";
        
        /// <summary>
        /// Non-default-row tooltips: {0} is this row's currency code and {1} is the default
        /// currency code. One is shown while the row is unchecked and the default amount is empty.
        /// </summary>
        private const string MIN_DEPOSIT_CURRENCY_TOOLTIP =
            "{0} deposit will not be limited.\nTo limit deposits, please check the box and enter min deposit amount manually\nor fill in the min deposit amount for default currency ({1})";

        private const string MAX_DEPOSIT_CURRENCY_TOOLTIP =
            "{0} deposit will not be limited.\nTo limit deposits, please check the box and enter max deposit amount manually\nor fill in the max deposit amount for default currency ({1})";

        private const string MAX_BONUS_CURRENCY_TOOLTIP =
            "{0} bonuses will not be limited.\nTo limit bonuses, please check the box and enter max bonus amount manually\nor fill in the max bonus amount for default currency ({1})";

        private const string MIN_BET_CURRENCY_TOOLTIP =
            "{0} bets will not be limited.\nTo limit bets, please check the box and enter min bet amount manually\nor fill in the min bet amount for default currency ({1})";
        private CurrenciesBean bean;
        private BLBaseGUID currency;
        /// <summary>
        /// Last default amount passed to UpdateAmount, kept so that toggling the check box can
        /// recompute the converted amount.
        /// </summary>
        private decimal? defaultValue;
        private DXValidationProvider validationProvider;
        private BonusDepositLimitType limitType;

        private System.ComponentModel.IContainer components = null;
        private CheckEdit currencyCheckEdit;
        private TextEdit amountTextEdit;
        private LabelControl labelControl;

        /// <summary>
        /// Raised only from the default row's EditValueChanged handler, carrying its current
        /// amount, which may be null.
        /// </summary>
        public Action<decimal?> AmountChanged;

        public EditBonusDepositLimitControl()
        {
            InitializeComponent();

            ShowCurrencyCheckEdit(false);
            
            DevExpressControlHelper.SetTextEditMask(amountTextEdit, LocalValidityMasks.Currency, true, true);
            // Starts at zero so the box is not empty before Init assigns the real value.
            Value = 0;
        }

        public void SetValidationProvider(DXValidationProvider validationProvider)
        {
            this.validationProvider = validationProvider;
            // The rule runs when a non-default row's amount box is left and when the form
            // validates everything on save.
            validationProvider.SetValidationRule(amountTextEdit, new PositiveValidationRule());
        }

        public void Init(CurrenciesBean bean, BLBaseGUID currency, decimal? value, BonusDepositLimitType limitType)
        {
            this.bean = bean;
            this.limitType = limitType;
            var currencyCodes = bean.CurrencyCodes;
            var currencies = bean.Currencies;

            this.currency = currency;
            var code = currencyCodes[currency];
            labelControl.Text = code + " (" + currencies[currency] + ")";
            
            // The default row subscribes to its own edits so it can notify the other rows.
            // Non-default rows validate on leaving the box. Their check state follows whether a
            // stored value exists.
            if (currency.Equals(bean.DefaultCurrency))
            {
                ShowCurrencyCheckEdit(false);
                amountTextEdit.EditValueChanged += amountTextEdit_EditValueChanged;
            }
            else
            {
                amountTextEdit.Validated += amountTextEdit_Validated;
                ShowCurrencyCheckEdit(true);
                // Unchecking here fires checkEdit_CheckedChanged, which needs validationProvider
                // and calls UpdateAmount with a null default.
                CurrencyChecked = value.HasValue;
            }

            var readOnly = bean.OperationType == OperationType.View;
            currencyCheckEdit.Properties.ReadOnly = readOnly;
            // The amount is editable only outside view mode and only while the box is checked.
            amountTextEdit.Properties.ReadOnly = readOnly || !CurrencyChecked;
            // Assigned last, so it overrides whatever the check-state change wrote through
            // UpdateAmount.
            Value = value;
        }

        private void ShowCurrencyCheckEdit(bool show)
        {
            currencyCheckEdit.Visible = show;
        }

        private bool CurrencyChecked
        {
            get => currencyCheckEdit.Checked;
            set => currencyCheckEdit.Checked = value;
        }

        private decimal? Value
        {
            get => (decimal?) amountTextEdit.EditValue;
            set => amountTextEdit.EditValue = value;
        }

        /// <summary>
        /// Null when the row is unchecked or its amount is empty. The default row's check box is
        /// checked by the designer and never changed, so its amount counts whenever one is present.
        /// </summary>
        public CurrencyMoney? CurrencyMoney => CurrencyChecked && Value.HasValue
            ? new CurrencyMoney(Value.Value, currency)
            : (CurrencyMoney?)null;

        /// <summary>
        /// Converts the default amount into this currency unless the user has set the amount
        /// manually (box checked). Example: rate 4 and default 10 give coefficient 0.25 and amount
        /// 2.5. A rate of zero would throw DivideByZeroException from the decimal division.
        /// </summary>
        public void UpdateAmount(decimal? value)
        {
            defaultValue = value;

            if (!CurrencyChecked)
            {
                var coefficient = decimal.One / bean.ExchangesDictionary[currency];
                
                if (defaultValue.HasValue)
                {
                    Value = NumericUtils.TruncateTo2DecimalPlaces(coefficient * defaultValue.Value);
                    amountTextEdit.ToolTip = string.Empty;
                }
                else
                {
                    // With no default amount there is nothing to convert, so the row is emptied.
                    // The tooltip explains how to set a limit.
                    Value = null;
                    string format;
                    switch (limitType)
                    {
                        case BonusDepositLimitType.MinDeposit:
                            format = MIN_DEPOSIT_CURRENCY_TOOLTIP;
                            break;
                        case BonusDepositLimitType.MaxDeposit:
                            format = MAX_DEPOSIT_CURRENCY_TOOLTIP;
                            break;
                        case BonusDepositLimitType.MaxBonus:
                            format = MAX_BONUS_CURRENCY_TOOLTIP;
                            break;
                        case BonusDepositLimitType.MinBet:
                            format = MIN_BET_CURRENCY_TOOLTIP;
                            break;
                        default:
                            throw new ArgumentOutOfRangeException();
                    }

                    amountTextEdit.ToolTip = string.Format(format, bean.CurrencyCodes[currency],
                        bean.DefaultCurrencyCode);
                }
            }
            else
            {
                // A manually set amount is left untouched; only the hint is cleared.
                amountTextEdit.ToolTip = string.Empty;
            }
        }

        /// <summary>
        /// A checked row becomes editable. An unchecked row drops its validation error and becomes
        /// read-only. UpdateAmount then refills it from the remembered default amount, or just
        /// clears the tooltip.
        /// </summary>
        private void checkEdit_CheckedChanged(object sender, EventArgs e)
        {
            if (CurrencyChecked)
            {
                amountTextEdit.Properties.ReadOnly = false;
            }
            else
            {
                validationProvider.RemoveControlError(amountTextEdit);
                amountTextEdit.Properties.ReadOnly = true;
            }
            
            UpdateAmount(defaultValue);
        }

        /// <summary>
        /// Wired only on the default row. An empty amount shows the matching hint; any amount
        /// clears it. Afterwards each subscribed row is told the new amount.
        /// </summary>
        private void amountTextEdit_EditValueChanged(object sender, EventArgs e)
        {
            string format;
            if (Value.HasValue)
            {
                format = string.Empty;
            }
            else
            {
                switch (limitType)
                {
                    case BonusDepositLimitType.MinDeposit:
                        format = MIN_DEPOSIT_DEFAULT_CURRENCY_TOOLTIP;
                        break;
                    case BonusDepositLimitType.MaxDeposit:
                        format = MAX_DEPOSIT_DEFAULT_CURRENCY_TOOLTIP;
                        break;
                    case BonusDepositLimitType.MaxBonus:
                        format = MAX_BONUS_DEFAULT_CURRENCY_TOOLTIP;
                        break;
                    case BonusDepositLimitType.MinBet:
                        format = MIN_BET_DEFAULT_CURRENCY_TOOLTIP;
                        break;
                    default:
                        throw new ArgumentOutOfRangeException();
                }
            }

            // An empty format yields an empty tooltip, so one Format call covers both branches.
            amountTextEdit.ToolTip = string.Format(format, bean.DefaultCurrencyCode);
            
            if (AmountChanged != null)
            {
                AmountChanged(Value);
            }
        }

        private void amountTextEdit_Validated(object sender, EventArgs e)
        {
            // Validates only this amount box, as soon as it loses focus.
            validationProvider.Validate((Control)sender);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: label at left, check box and amount box anchored right. The check box
        /// starts checked, which keeps the default row editable and counted.
        /// </summary>
        private void InitializeComponent()
        {
            currencyCheckEdit = new CheckEdit();
            amountTextEdit = new TextEdit();
            labelControl = new LabelControl();
            ((System.ComponentModel.ISupportInitialize)currencyCheckEdit.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)amountTextEdit.Properties).BeginInit();
            SuspendLayout();
            // 
            // currencyCheckEdit
            // 
            currencyCheckEdit.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            currencyCheckEdit.EditValue = true;
            currencyCheckEdit.Location = new Point(161, 3);
            currencyCheckEdit.Name = "currencyCheckEdit";
            currencyCheckEdit.Properties.Caption = "";
            currencyCheckEdit.Size = new Size(18, 19);
            currencyCheckEdit.TabIndex = 1;
            currencyCheckEdit.CheckedChanged += checkEdit_CheckedChanged;
            // 
            // amountTextEdit
            // 
            amountTextEdit.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            amountTextEdit.Location = new Point(185, 2);
            amountTextEdit.Name = "amountTextEdit";
            amountTextEdit.Properties.Appearance.Options.UseTextOptions = true;
            amountTextEdit.Properties.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
            amountTextEdit.Size = new Size(89, 20);
            amountTextEdit.TabIndex = 2;
            // 
            // labelControl
            // 
            labelControl.Location = new Point(3, 3);
            labelControl.Name = "labelControl";
            labelControl.Size = new Size(42, 13);
            labelControl.TabIndex = 0;
            labelControl.Text = "currency";
            // 
            // EditBonusDepositLimitControl
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(labelControl);
            Controls.Add(amountTextEdit);
            Controls.Add(currencyCheckEdit);
            Name = "EditBonusDepositLimitControl";
            Size = new Size(277, 24);
            ((System.ComponentModel.ISupportInitialize)currencyCheckEdit.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)amountTextEdit.Properties).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
