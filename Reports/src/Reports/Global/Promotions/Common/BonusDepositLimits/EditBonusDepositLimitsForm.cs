/*
 * Dialog that edits one limit type across every currency. The constructor builds one row control
 * per non-default currency and subscribes each row's UpdateAmount to the default row's
 * AmountChanged. It initialises the default row last, so setting its value can push the default
 * amount into rows that are already subscribed. Load fills in the captions for the limit type.
 * Save validates, collects every row that yields an amount, hands the list to the Save callback
 * and closes.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.GUI;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.Currencies;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Promotions.Common.BonusDepositLimits;
using Com.Torsatra.ServiceManager.UIComponents.BaseUIC;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.DXErrorProvider;
using DevExpress.XtraLayout;
using BLBaseGUID = Com.Torsatra.ServiceManager.BizLogic.BLBaseGUID;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Promotions.Common.BonusDepositLimits
{
    internal class EditBonusDepositLimitsForm : BaseForm
    {
        /// <summary>
        /// {0} is replaced with the default currency code when the form loads.
        /// </summary>
        private const string NOTE = "By default limits for all currency calculates automatically by conversion from {0}.\nPlease check the appropriate box to manually set limit for specific currency";
        
        private const string MAX_BONUS_AMOUNT = "Max bonus amount";
        
        private const string MIN_DEPOSIT_AMOUNT_LIMITS = "Min deposit amount limits";
        
        private const string MAX_DEPOSIT_AMOUNT_LIMITS = "Max deposit amount limits";
        
        private const string MINIMUM_BET_PER_ROUND = "Minimum bet per round";
        
        private const string SET_MAX_BONUS = "Set max bonus";
        
        private const string SET_DEPOSIT_LIMITS = "Set deposit limits";

        private const string SET_MIN_BET = "Set min bet";
        
        private readonly CurrenciesBean bean;
        
        private readonly BonusDepositLimitType limitType;
        
        /// <summary>
        /// Receives only amounts that are set. The default currency comes first, then rows in
        /// layout order. Currencies with no amount are left out.
        /// </summary>
        public Action<IReadOnlyList<CurrencyMoney>> Save;

        private System.ComponentModel.IContainer components = null;
        private GroupControl groupControl;
        private SimpleButton saveSimpleButton;
        private SimpleButton cancelSimpleButton;
        private LabelControl noteLabelControl;
        private LayoutControl layoutControl;
        private LayoutControlGroup layoutControlGroup;
        private EditBonusDepositLimitControl defaultBonusDepositLimitControl;
        private DXValidationProvider dxValidationProvider;

        /// <summary>
        /// Builds the designer layout only; the public constructor chains here before adding rows.
        /// </summary>
        private EditBonusDepositLimitsForm()
        {
            InitializeComponent();

            DevExpressControlHelper.IncludeBarManager(this);
        }

        /// <summary>
        /// The default currency is skipped in the loop because the designer already places its row
        /// above the note.
        /// </summary>
        public EditBonusDepositLimitsForm(CurrenciesBean bean, IDictionary<BLBaseGUID, CurrencyMoney> limits, BonusDepositLimitType limitType) : this()
        {
            this.bean = bean;
            this.limitType = limitType;

            var defaultCurrency = bean.DefaultCurrency;

            foreach (var currency in bean.Currencies.Keys)
            {
                if (!currency.Equals(defaultCurrency))
                {
                    var control = new EditBonusDepositLimitControl();
                    control.SetValidationProvider(dxValidationProvider);
                    // Each row must be subscribed before the default row's Init, or it would miss
                    // the initial default amount.
                    defaultBonusDepositLimitControl.AmountChanged += control.UpdateAmount;
                    var value = GetValue(limits, currency);
                    control.Init(bean, currency, value, limitType);
                    AddItem(control);
                }
            }

            var anyValue = GetValue(limits, defaultCurrency);
            // Initialised after all rows exist, so its value assignment reaches them.
            defaultBonusDepositLimitControl.Init(bean, defaultCurrency, anyValue, limitType);

            // View mode hides Save; the rows themselves are made read-only in their Init.
            if (bean.OperationType == OperationType.View)
            {
                saveSimpleButton.Visible = false;
                cancelSimpleButton.Text = "Close";
            }
        }

        private static decimal? GetValue(IDictionary<BLBaseGUID, CurrencyMoney> limits, BLBaseGUID currency)
        {
            // Null means no limit is stored for the currency, which leaves that row unchecked.
            return limits.ContainsKey(currency) ? limits[currency].Value : (decimal?) null;
        }

        private void AddItem(Control control)
        {
            LayoutControlItem item = new LayoutControlItem();
            // The item count before adding gives each item and control a distinct name suffix.
            int index = layoutControlGroup.Items.Count;

            item.Name = "layoutItem" + index;
            control.Name = "control" + index;
            control.MinimumSize = new Size(control.Width, control.Height);
            // Height is fixed and width may grow to triple. Example: a 277x24 row ranges from
            // 277x24 to 831x24.
            control.MaximumSize = new Size(3*control.Width, control.Height);
            item.Control = control;
            item.TextVisible = false;
            item.Padding = new DevExpress.XtraLayout.Utils.Padding(0);
            item.TrimClientAreaToControl = true;
            item.SizeConstraintsType = SizeConstraintsType.Default;

            layoutControlGroup.AddItem(item);
        }

        /// <summary>
        /// Both deposit limit types share one window title but have different group captions. An
        /// unknown type throws.
        /// </summary>
        private void EditCurrenciesListForm_Load(object sender, EventArgs e)
        {
            noteLabelControl.Text = string.Format(NOTE, bean.DefaultCurrencyCode);

            var readOnly = bean.OperationType == OperationType.View;
            
            switch (limitType)
            {
                case BonusDepositLimitType.MinDeposit:
                    groupControl.Text = MIN_DEPOSIT_AMOUNT_LIMITS;
                    Text = (readOnly ? "View deposit limits" : SET_DEPOSIT_LIMITS);
                    
                    break;
                case BonusDepositLimitType.MaxDeposit:
                    groupControl.Text = MAX_DEPOSIT_AMOUNT_LIMITS;
                    Text = (readOnly ? "View deposit limits" : SET_DEPOSIT_LIMITS);
                    
                    break;
                case BonusDepositLimitType.MaxBonus:
                    groupControl.Text = MAX_BONUS_AMOUNT;
                    Text = (readOnly ? "View max bonus" : SET_MAX_BONUS);
                    
                    break;
                case BonusDepositLimitType.MinBet:
                    groupControl.Text = MINIMUM_BET_PER_ROUND;
                    Text = (readOnly ? "View min bet" : SET_MIN_BET);
                    
                    break;
                default:
                    throw new ArgumentOutOfRangeException();
            }

            //to define minimum form size
            MinimumSize = new Size(Width, Height);
        }

        private void cancelSimpleButton_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void saveSimpleButton_Click(object sender, EventArgs e)
        {
            // A failed validation leaves the dialog open with its errors shown.
            if (!dxValidationProvider.Validate())
            {
                return;
            }
            
            var result = new List<CurrencyMoney>(layoutControlGroup.Items.Count);
            
            var defaultMoney = defaultBonusDepositLimitControl.CurrencyMoney;

            if (defaultMoney.HasValue)
            {
                result.Add(defaultMoney.Value);
            }

            // Every item was added by the constructor with a row control, so the cast holds.
            foreach (LayoutControlItem controlItem in layoutControlGroup.Items)
            {
                var money = ((EditBonusDepositLimitControl) controlItem.Control).CurrencyMoney;

                if (money.HasValue)
                {
                    result.Add(money.Value);
                }
            }

            if (Save != null)
            {
                Save(result);
            }
            
            Close();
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
        /// The default row sits directly in the group above the note. The layout control below
        /// holds the generated rows. Hidden controls are excluded from validation.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            groupControl = new GroupControl();
            defaultBonusDepositLimitControl = new EditBonusDepositLimitControl();
            layoutControl = new LayoutControl();
            layoutControlGroup = new LayoutControlGroup();
            noteLabelControl = new LabelControl();
            saveSimpleButton = new SimpleButton();
            cancelSimpleButton = new SimpleButton();
            dxValidationProvider = new DXValidationProvider(components);
            ((System.ComponentModel.ISupportInitialize)groupControl).BeginInit();
            groupControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)layoutControl).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlGroup).BeginInit();
            ((System.ComponentModel.ISupportInitialize)dxValidationProvider).BeginInit();
            SuspendLayout();
            // 
            // groupControl
            // 
            groupControl.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            groupControl.Controls.Add(defaultBonusDepositLimitControl);
            groupControl.Controls.Add(layoutControl);
            groupControl.Controls.Add(noteLabelControl);
            groupControl.Location = new Point(12, 12);
            groupControl.Name = "groupControl";
            groupControl.Size = new Size(376, 256);
            groupControl.TabIndex = 0;
            groupControl.Text = "Max bonus amount";
            // 
            // defaultBonusDepositLimitControl
            // 
            defaultBonusDepositLimitControl.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            defaultBonusDepositLimitControl.Location = new Point(1, 25);
            defaultBonusDepositLimitControl.Name = "defaultBonusDepositLimitControl";
            defaultBonusDepositLimitControl.Size = new Size(374, 24);
            defaultBonusDepositLimitControl.TabIndex = 0;
            // 
            // layoutControl
            // 
            layoutControl.AllowCustomization = false;
            layoutControl.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            layoutControl.Location = new Point(2, 109);
            layoutControl.Name = "layoutControl";
            layoutControl.Root = layoutControlGroup;
            layoutControl.Size = new Size(373, 144);
            layoutControl.TabIndex = 2;
            layoutControl.Text = "layoutControl1";
            // 
            // layoutControlGroup
            // 
            layoutControlGroup.CustomizationFormText = "layoutControlGroup";
            layoutControlGroup.EnableIndentsWithoutBorders = DefaultBoolean.True;
            layoutControlGroup.GroupBordersVisible = false;
            layoutControlGroup.Location = new Point(0, 0);
            layoutControlGroup.Name = "layoutControlGroup";
            layoutControlGroup.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            layoutControlGroup.Size = new Size(373, 144);
            layoutControlGroup.Text = "layoutControlGroup";
            layoutControlGroup.TextVisible = false;
            // 
            // noteLabelControl
            // 
            noteLabelControl.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            noteLabelControl.AutoSizeMode = LabelAutoSizeMode.Vertical;
            noteLabelControl.Enabled = false;
            noteLabelControl.Location = new Point(37, 52);
            noteLabelControl.Name = "noteLabelControl";
            noteLabelControl.Size = new Size(335, 52);
            noteLabelControl.TabIndex = 1;
            noteLabelControl.Text = "By default limits for all currency calculates automatically by conversion from {0}.\nPlease check the appropriate box to manually set limit for specific currency";
            // 
            // saveSimpleButton
            // 
            saveSimpleButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            saveSimpleButton.Location = new Point(232, 278);
            saveSimpleButton.Name = "saveSimpleButton";
            saveSimpleButton.Size = new Size(75, 23);
            saveSimpleButton.TabIndex = 1;
            saveSimpleButton.Text = "Save";
            saveSimpleButton.Click += saveSimpleButton_Click;
            // 
            // cancelSimpleButton
            // 
            cancelSimpleButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            cancelSimpleButton.Location = new Point(313, 278);
            cancelSimpleButton.Name = "cancelSimpleButton";
            cancelSimpleButton.Size = new Size(75, 23);
            cancelSimpleButton.TabIndex = 2;
            cancelSimpleButton.Text = "Cancel";
            cancelSimpleButton.Click += cancelSimpleButton_Click;
            // 
            // dxValidationProvider
            // 
            dxValidationProvider.ValidateHiddenControls = false;
            // 
            // EditBonusDepositLimitsForm
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(400, 313);
            Controls.Add(cancelSimpleButton);
            Controls.Add(saveSimpleButton);
            Controls.Add(groupControl);
            Name = "EditBonusDepositLimitsForm";
            ShowIcon = false;
            SizeGripStyle = SizeGripStyle.Show;
            Text = "Set max bonus";
            Load += EditCurrenciesListForm_Load;
            ((System.ComponentModel.ISupportInitialize)groupControl).EndInit();
            groupControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)layoutControl).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlGroup).EndInit();
            ((System.ComponentModel.ISupportInitialize)dxValidationProvider).EndInit();
            ResumeLayout(false);
        }
    }
}
