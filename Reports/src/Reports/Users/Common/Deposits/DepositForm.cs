/*
 * Collects a deposit for one user: amount, currency, payment system, payment means, top-up wallet,
 * reference number and note. It passes the deposit to a DepositBean that supplies every list and
 * performs the save. The constructor attaches the form's callbacks to the bean, and each callback
 * switches to the UI thread to fill a selector and enable or disable the editors and the Deposit
 * button. Data also flows the other way: changes to the amount, currency and wallet are pushed
 * into the bean, and the converted amount is read back for display. Picking a payment system locks
 * the editors until the new currencies arrive, and saving copies every editor into the bean,
 * validates, then waits for the bean's save callback.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Drawing;
using System.Windows.Forms;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Common.GUI;
using Com.Torsatra.ServiceManager.UIComponents.BaseUIC;
using Com.Torsatra.ServiceManager.UIComponents.BaseUIC.ValidationRules;
using Com.Torsatra.ServiceManager.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.DXErrorProvider;
using DevExpress.XtraLayout;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Common.Deposits
{
    /// <summary>
    /// Apart from what the editors show, all deposit data lives in depositBean; the form only moves
    /// values between the bean and the controls.
    /// </summary>
    internal class DepositForm : BaseForm
    {
        /// <summary>
        /// Delegate references are copied into the payment means selector in DepositForm_Load, so
        /// they must be assigned before the form loads; reassigning these fields later does not
        /// reach the selector.
        /// </summary>
        public Action ViewAction;
        public Action AddAction;
        /// <summary>
        /// Assigned once, in the public constructor; every callback and event handler below reads
        /// from and writes to this single bean.
        /// </summary>
        private readonly DepositBean depositBean;

        /// <summary>
        /// The parameterless constructor is private, so the form can only be built with a bean.
        /// Saving, the payment system combo and the amount and currency editors start disabled, and
        /// the bean's load callbacks turn them back on.
        /// </summary>
        [SuppressMessage("ReSharper", "NotResolvedInText")]
        private DepositForm()
        {
            InitializeComponent();
            DevExpressControlHelper.IncludeBarManager(this);
            EnablePaymentSystemEdit(false);
            EnableSaving(false);
            EnableEditors(false);
        }

        /// <summary>
        /// Chaining to the private constructor builds and disables the controls before any bean
        /// callback is attached, so a callback never finds a missing control.
        /// </summary>
        public DepositForm(DepositBean depositBean) : this()
        {
            this.depositBean = depositBean;
            // Every handler hooked up here reports the bean's progress back to the form, so it
            // must be set before the bean starts loading. Otherwise that load result is lost and
            // the controls stay disabled.
            this.depositBean.OnPaymentMeanLoaded = OnPaymentMeanLoaded;
            this.depositBean.OnLoad = OnLoad;
            this.depositBean.OnSave = OnSave;
            this.depositBean.OnCurrenciesLoaded = OnCurrenciesLoaded;
			this.depositBean.OnPaymentMeansCaptionChanged = OnPaymentMeansCaptionChanged;
			this.depositBean.OnPaymentMeansAdd = OnPaymentMeansAdd;
            // Choosing a wallet recalculates the converted amount shown next to the wallet
            // selector.
            topUpWallet.OnWalletSelected += UpdateOrderAmountInCurrency;
        }

        /// <summary>
        /// An empty editor reads as 0. The designer starts it at 0; once emptied, the editor
        /// holds the typed text, which is read as a number.
        /// </summary>
        private decimal Amount
        {
            // Any value that fails to parse gives 0 instead of an exception. Parsing uses the
            // current culture: EditValue 12.5m becomes the text "12.5" and, with a dot as the
            // decimal separator, parses back to 12.5.
            get { return decimal.TryParse(Convert.ToString(amountEdit.EditValue), out decimal amount) ? amount : 0m; }
            set { amountEdit.EditValue = value; }
        }

        private string Note
        {
            get { return noteEdit.Text; }
            set { noteEdit.Text = value; }
        }

        private string ReferenceNumber
        {
            get { return referenceNumberEdit.Text; }
            set { referenceNumberEdit.Text = value; }
        }

        private void EnablePaymentSystemEdit(bool enabled)
        {
            paymentSystemEdit.Enabled = enabled;
        }

        private void EnableSaving(bool enabled)
        {
            saveButton.Enabled = enabled;
        }

        /// <summary>
        /// Amount and currency are always switched together; paymentSystemEdit_CloseUp turns them
        /// off and OnCurrenciesLoaded turns them back on.
        /// </summary>
        private void EnableEditors(bool enabled)
        {
            amountEdit.Enabled = enabled;
            currencyEdit.Enabled = enabled;
        }

        /// <summary>
        /// Update wallet amount in the selected wallet currency
        /// </summary>
        private void UpdateOrderAmountInCurrency()
        {
            // The wallet is copied into the bean before CurrencyChanged runs, so the conversion
            // uses the wallet that is selected now.
            depositBean.SelectedWalletType = topUpWallet.SelectedWallet;

            // CurrencyChanged is skipped until the currency list has loaded, for example when the
            // user edits the amount early.
            if (depositBean.CurrencyTypeItems != null)
            {
                depositBean.CurrencyChanged?.Invoke();
            }

            // The bean's FormatProvider is used rather than the current culture, so the converted
            // amount is shown with the bean's number format.
            var amount = depositBean.AmountInCurrency.ToString(depositBean.FormatProvider);
            topUpWallet.SetAmountInCurrency(
                amount);
        }

        /// <summary>
        /// Update payment means combo
        /// </summary>
        /// <param name="isLoaded"></param>
        private void OnPaymentMeanLoaded(bool isLoaded)
        {
            // Bean callbacks may arrive off the UI thread, so Invoke runs the control updates on
            // the form's thread and waits for them to finish.
            Invoke((MethodInvoker)(() =>
            {
                // On success the selector receives the bean's payment means with the bean's
                // current choice preselected; the form does not pick a default itself.
                if (isLoaded)
                {
                    selectorWithButtonsControl.SetItems(depositBean.PaymentMeans,
                        depositBean.SelectedPaymentMeanType);
                    EnableSaving(true);
                }
                else
                {
                    EnableSaving(false);
                }
            }));
        }

		/// <summary>
		/// Update payment means caption
		/// </summary>
		private void OnPaymentMeansCaptionChanged()
		{
			Invoke((MethodInvoker)(() =>
			{
				// An empty caption hides the payment means row and clears its selection, so a
				// means from the previous payment system cannot be saved.
				if (string.IsNullOrEmpty(depositBean.PaymentMeansCaption))
				{
					paymentMeansInfoLayoutControlItem.ContentVisible = false;
					selectorWithButtonsControl.SelectedId = null;
				}
				else
				{
					paymentMeansInfoLayoutControlItem.ContentVisible = true;
				}
				// With an empty caption the label text is just ":", but the row is hidden by then.
				paymentMeansInfoLayoutControlItem.Text = depositBean.PaymentMeansCaption + ":";
			}));
		}

        /// <summary>
        /// Update wallet combo
        /// </summary>
        /// <param name="isLoaded"></param>
        private void OnLoad(bool isLoaded)
        {
            Invoke((MethodInvoker)(() =>
            {
                if (isLoaded)
                {
                    // The wallet list and the preselected wallet both come from the bean.
                    topUpWallet.SetWallets(depositBean.WalletTypes,
                        depositBean.SelectedWalletType);
                    EnableSaving(true);
                }
                else
                {
                    EnableSaving(false);
                }
            }));
        }

        /// <summary>
        /// Update currency combo
        /// </summary>
        /// <param name="isLoaded"></param>
        private void OnCurrenciesLoaded(bool isLoaded)
        {
            Invoke((MethodInvoker)(() =>
            {
                if (isLoaded)
                {
                    // The currency combo is empty here, both on first load and after
                    // paymentSystemEdit_CloseUp clears it, so these items never mix with an
                    // earlier system's currencies.
                    depositBean.CurrencyTypeItems.AddComboDictionaryItems(currencyEdit);

                    EnableEditors(true);
                    // Loading currencies alone does not allow saving. The Deposit button also
                    // needs at least one wallet to top up.
                    EnableSaving(!depositBean.WalletTypes.IsEmpty());
                }
                else
                {
                    EnableSaving(false);
                }
				// This runs whether or not the load succeeded. It undoes the lock set in
				// paymentSystemEdit_CloseUp, so the user can pick another payment system after a
				// failed load.
				EnablePaymentSystemEdit(true);
			}));
        }

        /// <summary>
        /// Close form
        /// </summary>
        /// <param name="isLoaded"></param>
        private void OnSave(bool isLoaded)
        {
            Invoke((MethodInvoker)(() =>
            {
                if (isLoaded)
                {
                    // A successful save closes the dialog. A failed one enables the Deposit button
                    // again, which saveButton_Click disabled before saving.
                    Close();
                }
                else
                {
                    EnableSaving(true);
                }
            }));
        }

		private void OnPaymentMeansAdd(BLBaseGUID type, BLBaseGUID id, string name)
		{
			// A new means is added to the list only if its type matches the type currently shown.
			// Means of any other type are ignored.
			if (type.Equals(depositBean.SelectedPaymentMeanType))
				selectorWithButtonsControl.AddPaymentMeans(id, name);
		}

		/// <summary>
		/// Fills the parts of the form that do not change, once, when the form first loads. The
		/// currency, wallet and payment means lists arrive later through the bean callbacks, so the
		/// bean's login, note, permissions and payment system list must be set before the form is
		/// shown.
		/// </summary>
		private void DepositForm_Load(object sender, EventArgs e)
        {
			// The form auto-sizes to fit its layout. Fixing the current size as the minimum stops
			// the size grip from shrinking it below that.
			MinimumSize = new Size(Width, Height);

            amountEdit.SetTextEditMask(LocalValidityMasks.Currency);
            // In this file this is the only rule registered with dxValidationProvider, so it is
            // the one checked both when the editor loses focus and when the user saves.
            dxValidationProvider.SetValidationRule(amountEdit, new NullValidationRule());
            // The designer sets this editor's mask type to RegEx, so the bean's mask string is
            // read as a regular expression that limits what can be typed.
            referenceNumberEdit.Properties.Mask.EditMask = depositBean.LimitSize16Mask;
            userLabel.Text = depositBean.Login;
            Note = depositBean.Note;
            ReferenceNumber = depositBean.ReferenceNum;

            // Only the payment system list is filled here; the currencies depend on the chosen
            // system and reach the form through OnCurrenciesLoaded.
            depositBean.PaymentSystemItems.AddComboDictionaryItems(paymentSystemEdit);
            pictureEdit.Image = depositBean.PlayerStatusImage;
            userLayoutControlItem.Text = $"{depositBean.UserType}:";

            selectorWithButtonsControl.ViewAction = ViewAction;
            selectorWithButtonsControl.AddAction = AddAction;
            // Keeps the bean's selected means in step as the user picks one; saveButton_Click
            // copies the selection again just before validating.
            selectorWithButtonsControl.SelectionChangedAction = SelectionChangedAction;

            // Each button is hidden only when its permission is missing, so a user with every
            // permission sees add, view and the selector.
            if (!depositBean.HasCreatePaymentMeansPermission)
            {
                selectorWithButtonsControl.HideAddButton();
            }

            // The view button stays visible if the user has either the edit or the view
            // permission.
            if (!depositBean.HasEditPaymentMeansPermission &&
                !depositBean.HasViewPaymentMeansPermission)
            {
                selectorWithButtonsControl.HideViewButton();
            }

            // Without the feature, the whole payment means row is removed from the layout rather
            // than just left empty.
            if (!depositBean.HasPaymentMeansFeature)
            {
                DevExpressControlHelper.HideLayoutControlItem(paymentMeansInfoLayoutControlItem, layoutControl, this);
            }
        }

        private void SelectionChangedAction()
        {
            depositBean.SelectedPaymentMeansId = selectorWithButtonsControl.SelectedId;
        }

        private void amountEdit_Validated(object sender, EventArgs e)
        {
            // Validating again when the editor loses focus shows the required-value error straight
            // away, not only when the user saves.
            dxValidationProvider.Validate(amountEdit);
        }

        /// <summary>
        /// The parsed amount is stored in the bean first, so UpdateOrderAmountInCurrency converts
        /// the new value and not the previous one.
        /// </summary>
        private void amountEdit_EditValueChanged(object sender, EventArgs e)
        {
            depositBean.Amount = Amount;

            UpdateOrderAmountInCurrency();
        }

        private void currencyEdit_SelectedValueChanged(object sender, EventArgs e)
        {
            // The selected currency is recorded in the bean before the conversion runs, so the
            // shown amount uses the currency picked now.
            depositBean.CurrencyTypeItems.SelectComboDictionaryItem(currencyEdit);

            UpdateOrderAmountInCurrency();
        }

        private void paymentSystemEdit_CloseUp(object sender, CloseUpEventArgs e)
        {
            // Cancelling the popup, or picking the item already selected, does nothing. This
            // avoids a needless reload.
            if (e.CloseMode == PopupCloseMode.Cancel ||
                paymentSystemEdit.SelectedItem.Equals(e.Value))
            {
                return;
            }

            // At CloseUp the combo still shows the old item and e.Value holds the new one, so the
            // key is taken from e.Value. It is stored before PaymentSystemChanged runs, so the
            // reload uses the new system.
            depositBean.PaymentSystemItems.SelectedKey = ((ComboDictionaryItem<BLBaseGUID>)e.Value).Key;
            
            // While the new payment system's currencies load, saving and editing are locked and
            // the old currency list is cleared. This stops a currency from the previous system
            // being submitted. OnCurrenciesLoaded enables these controls again.
            EnableSaving(false);
            EnablePaymentSystemEdit(false);
            EnableEditors(false);
            currencyEdit.SelectedItem = null;
            currencyEdit.Properties.Items.Clear();

            // OnCurrenciesLoaded is the only method that turns the payment system combo back on,
            // so this reload is expected to end with that callback.
            depositBean.PaymentSystemChanged?.Invoke();
        }

        private void closeButton_Click(object sender, EventArgs e)
        {
            // When the form is shown modally, the button's DialogResult.Cancel already sets the
            // result; Close also ends a form that is shown modelessly.
            Close();
        }

        private void saveButton_Click(object sender, EventArgs e)
        {
            // The form's own checks run first, so the bean is not touched when the amount rule
            // fails.
            if (!dxValidationProvider.Validate())
            {
                return;
            }

            // Every editor value is copied into the bean before the bean's own Validate runs, so
            // its checks see exactly what will be saved.
            depositBean.Amount = Amount;
            depositBean.Note = Note;
            depositBean.ReferenceNum = ReferenceNumber;
            depositBean.SelectedWalletType = topUpWallet.SelectedWallet;
            depositBean.SelectedPaymentMeansId = selectorWithButtonsControl.SelectedId;

            // The current combo selections are written back into the bean's item dictionaries, in
            // case the user never changed them after they were filled.
            depositBean.CurrencyTypeItems.SelectComboDictionaryItem(currencyEdit);
            depositBean.PaymentSystemItems.SelectComboDictionaryItem(paymentSystemEdit);

            // The bean's check is optional; with no Validate delegate, only the form-level rule
            // decides whether the deposit is saved.
            if (depositBean.Validate != null
                && !depositBean.Validate())
            {
                return;
            }

            // Saving is disabled before the save call so a second click cannot submit the deposit
            // twice. The button is enabled again only if OnSave reports a failure.
            EnableSaving(false);
            depositBean.Save?.Invoke();
        }

        /// <summary>
        /// Owns the non-visual components; dxValidationProvider is created with this container, so
        /// disposing the container also disposes the provider.
        /// </summary>
        private IContainer components;
        private LayoutControl layoutControl;
        private LayoutControlGroup layoutControlGroup;
        private ComboBoxEdit paymentSystemEdit;
        private TextEdit referenceNumberEdit;
        private ComboBoxEdit currencyEdit;
        private TextEdit amountEdit;
        private LabelControl userLabel;
        private LayoutControlItem userLayoutControlItem1;
        private LayoutControlItem amountLayoutControlItem;
        private LayoutControlItem currencyLayoutControlItem;
        private LayoutControlItem referenceNumberLayoutControlItem;
        private LayoutControlItem paymentSystemLayoutControlItem;
        private SimpleButton saveButton;
        private SimpleButton closeButton;
        private MemoEdit noteEdit;
        private LayoutControlItem noteLayoutControlItem;
        private DXValidationProvider dxValidationProvider;
        private ItemSelectorWithButtonsControl selectorWithButtonsControl;
        private LayoutControlItem paymentMeansInfoLayoutControlItem;
        private TopUpWallet topUpWallet;
        private LayoutControlItem layoutControlItem1;
        private PictureEdit pictureEdit;
        private LayoutControlItem userLayoutControlItem;

        /// <summary>
        /// Only the container is disposed here; the controls are disposed by base.Dispose through
        /// the form's Controls collection.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the controls and the layout; the BeginInit and EndInit calls around it make each
        /// group of property settings take effect together. This is the only place the event
        /// handlers are attached, including Load, CloseUp, EditValueChanged, Validated and the
        /// button clicks. AcceptButton is the Deposit button, so pressing Enter runs
        /// saveButton_Click.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            this.layoutControl = new LayoutControl();
            this.pictureEdit = new PictureEdit();
            this.noteEdit = new MemoEdit();
            this.paymentSystemEdit = new ComboBoxEdit();
            this.referenceNumberEdit = new TextEdit();
            this.amountEdit = new TextEdit();
            this.userLabel = new LabelControl();
            this.currencyEdit = new ComboBoxEdit();
            this.layoutControlGroup = new LayoutControlGroup();
            this.userLayoutControlItem1 = new LayoutControlItem();
            this.amountLayoutControlItem = new LayoutControlItem();
            this.referenceNumberLayoutControlItem = new LayoutControlItem();
            this.noteLayoutControlItem = new LayoutControlItem();
            this.currencyLayoutControlItem = new LayoutControlItem();
            this.paymentSystemLayoutControlItem = new LayoutControlItem();
            this.userLayoutControlItem = new LayoutControlItem();
            this.saveButton = new SimpleButton();
            this.closeButton = new SimpleButton();
            this.dxValidationProvider = new DXValidationProvider(this.components);
            this.topUpWallet = new TopUpWallet();
            this.selectorWithButtonsControl = new ItemSelectorWithButtonsControl();
            this.paymentMeansInfoLayoutControlItem = new LayoutControlItem();
            this.layoutControlItem1 = new LayoutControlItem();
            ((ISupportInitialize)(this.layoutControl)).BeginInit();
            this.layoutControl.SuspendLayout();
            ((ISupportInitialize)(this.pictureEdit.Properties)).BeginInit();
            ((ISupportInitialize)(this.noteEdit.Properties)).BeginInit();
            ((ISupportInitialize)(this.paymentSystemEdit.Properties)).BeginInit();
            ((ISupportInitialize)(this.referenceNumberEdit.Properties)).BeginInit();
            ((ISupportInitialize)(this.amountEdit.Properties)).BeginInit();
            ((ISupportInitialize)(this.currencyEdit.Properties)).BeginInit();
            ((ISupportInitialize)(this.layoutControlGroup)).BeginInit();
            ((ISupportInitialize)(this.userLayoutControlItem1)).BeginInit();
            ((ISupportInitialize)(this.amountLayoutControlItem)).BeginInit();
            ((ISupportInitialize)(this.referenceNumberLayoutControlItem)).BeginInit();
            ((ISupportInitialize)(this.noteLayoutControlItem)).BeginInit();
            ((ISupportInitialize)(this.currencyLayoutControlItem)).BeginInit();
            ((ISupportInitialize)(this.paymentSystemLayoutControlItem)).BeginInit();
            ((ISupportInitialize)(this.userLayoutControlItem)).BeginInit();
            ((ISupportInitialize)(this.dxValidationProvider)).BeginInit();
            ((ISupportInitialize)(this.paymentMeansInfoLayoutControlItem)).BeginInit();
            ((ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl
            // 
            this.layoutControl.AllowCustomization = false;
            this.layoutControl.Controls.Add(this.pictureEdit);
            this.layoutControl.Controls.Add(this.topUpWallet);
            this.layoutControl.Controls.Add(this.noteEdit);
            this.layoutControl.Controls.Add(this.paymentSystemEdit);
            this.layoutControl.Controls.Add(this.referenceNumberEdit);
            this.layoutControl.Controls.Add(this.amountEdit);
            this.layoutControl.Controls.Add(this.userLabel);
            this.layoutControl.Controls.Add(this.currencyEdit);
            this.layoutControl.Controls.Add(this.selectorWithButtonsControl);
            this.layoutControl.Location = new Point(0, 0);
            this.layoutControl.MinimumSize = new Size(300, 300);
            this.layoutControl.Name = "layoutControl";
            this.layoutControl.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new Rectangle(2262, 240, 650, 400);
            this.layoutControl.Root = this.layoutControlGroup;
            this.layoutControl.Size = new Size(360, 300);
            this.layoutControl.TabIndex = 0;
            this.layoutControl.Text = "layoutControl1";
            // 
            // pictureEdit
            // 
            this.pictureEdit.Location = new Point(112, 12);
            this.pictureEdit.MaximumSize = new Size(16, 16);
            this.pictureEdit.MinimumSize = new Size(16, 16);
            this.pictureEdit.Name = "pictureEdit";
            this.pictureEdit.Properties.AllowFocused = false;
            this.pictureEdit.Properties.Appearance.BackColor = Color.Transparent;
            this.pictureEdit.Properties.Appearance.Options.UseBackColor = true;
            this.pictureEdit.Properties.BorderStyle = BorderStyles.NoBorder;
            this.pictureEdit.Properties.NullText = " ";
            this.pictureEdit.Properties.ReadOnly = true;
            this.pictureEdit.Properties.ShowCameraMenuItem = CameraMenuItemVisibility.Auto;
            this.pictureEdit.Properties.ShowMenu = false;
            this.pictureEdit.Size = new Size(16, 16);
            this.pictureEdit.StyleController = this.layoutControl;
            this.pictureEdit.TabIndex = 10;
            // 
            // noteEdit
            // 
            this.noteEdit.EditValue = "";
            this.noteEdit.Location = new Point(112, 196);
            this.noteEdit.MinimumSize = new Size(0, 50);
            this.noteEdit.Name = "noteEdit";
            this.noteEdit.Properties.MaxLength = 256;
            this.noteEdit.Size = new Size(241, 92);
            this.noteEdit.StyleController = this.layoutControl;
            this.noteEdit.TabIndex = 5;
            // 
            // paymentSystemEdit
            // 
            this.paymentSystemEdit.Location = new Point(112, 36);
            this.paymentSystemEdit.Name = "paymentSystemEdit";
            this.paymentSystemEdit.Properties.Buttons.AddRange(new EditorButton[] {
                new EditorButton(ButtonPredefines.Combo)});
            this.paymentSystemEdit.Properties.Sorted = true;
            this.paymentSystemEdit.Properties.TextEditStyle = TextEditStyles.DisableTextEditor;
            this.paymentSystemEdit.Size = new Size(241, 20);
            this.paymentSystemEdit.StyleController = this.layoutControl;
            this.paymentSystemEdit.TabIndex = 6;
            this.paymentSystemEdit.CloseUp += new CloseUpEventHandler(this.paymentSystemEdit_CloseUp);
            // 
            // referenceNumberEdit
            // 
            this.referenceNumberEdit.Location = new Point(112, 172);
            this.referenceNumberEdit.Name = "referenceNumberEdit";
            this.referenceNumberEdit.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.referenceNumberEdit.Size = new Size(241, 20);
            this.referenceNumberEdit.StyleController = this.layoutControl;
            this.referenceNumberEdit.TabIndex = 4;
            // 
            // amountEdit
            // 
            this.amountEdit.EditValue = new decimal(new int[] {
                0,
                0,
                0,
                0});
            this.amountEdit.Location = new Point(112, 104);
            this.amountEdit.Name = "amountEdit";
            this.amountEdit.Properties.Appearance.Options.UseTextOptions = true;
            this.amountEdit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.amountEdit.Size = new Size(139, 20);
            this.amountEdit.StyleController = this.layoutControl;
            this.amountEdit.TabIndex = 1;
            this.amountEdit.EditValueChanged += new EventHandler(this.amountEdit_EditValueChanged);
            this.amountEdit.Validated += new EventHandler(this.amountEdit_Validated);
            // 
            // userLabel
            // 
            this.userLabel.Location = new Point(136, 12);
            this.userLabel.Name = "userLabel";
            this.userLabel.Size = new Size(217, 20);
            this.userLabel.StyleController = this.layoutControl;
            this.userLabel.TabIndex = 0;
            // 
            // currencyEdit
            // 
            this.currencyEdit.Location = new Point(255, 104);
            this.currencyEdit.Name = "currencyEdit";
            this.currencyEdit.Properties.Buttons.AddRange(new EditorButton[] {
                new EditorButton(ButtonPredefines.Combo)});
            this.currencyEdit.Properties.Sorted = true;
            this.currencyEdit.Properties.TextEditStyle = TextEditStyles.DisableTextEditor;
            this.currencyEdit.Size = new Size(98, 20);
            this.currencyEdit.StyleController = this.layoutControl;
            this.currencyEdit.TabIndex = 2;
            this.currencyEdit.SelectedValueChanged += new EventHandler(this.currencyEdit_SelectedValueChanged);
            // 
            // layoutControlGroup
            // 
            this.layoutControlGroup.CustomizationFormText = "layoutControlGroup";
            this.layoutControlGroup.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup.GroupBordersVisible = false;
            this.layoutControlGroup.Items.AddRange(new BaseLayoutItem[] {
                this.userLayoutControlItem1,
                this.amountLayoutControlItem,
                this.referenceNumberLayoutControlItem,
                this.noteLayoutControlItem,
                this.currencyLayoutControlItem,
                this.paymentSystemLayoutControlItem,
                this.paymentMeansInfoLayoutControlItem,
                this.layoutControlItem1,
                this.userLayoutControlItem});
            this.layoutControlGroup.Name = "Root";
            this.layoutControlGroup.Padding = new DevExpress.XtraLayout.Utils.Padding(5, 5, 10, 10);
            this.layoutControlGroup.Size = new Size(360, 300);
            this.layoutControlGroup.TextVisible = false;
            // 
            // userLayoutControlItem1
            // 
            this.userLayoutControlItem1.Control = this.userLabel;
            this.userLayoutControlItem1.CustomizationFormText = "Player";
            this.userLayoutControlItem1.Location = new Point(129, 0);
            this.userLayoutControlItem1.MaxSize = new Size(0, 24);
            this.userLayoutControlItem1.MinSize = new Size(98, 24);
            this.userLayoutControlItem1.Name = "userLayoutControlItem1";
            this.userLayoutControlItem1.Size = new Size(221, 24);
            this.userLayoutControlItem1.SizeConstraintsType = SizeConstraintsType.Custom;
            this.userLayoutControlItem1.Text = "Player:";
            this.userLayoutControlItem1.TextSize = new Size(0, 0);
            this.userLayoutControlItem1.TextVisible = false;
            // 
            // amountLayoutControlItem
            // 
            this.amountLayoutControlItem.Control = this.amountEdit;
            this.amountLayoutControlItem.CustomizationFormText = "Amount";
            this.amountLayoutControlItem.Location = new Point(0, 72);
            this.amountLayoutControlItem.Name = "amountLayoutControlItem";
            this.amountLayoutControlItem.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 22, 2);
            this.amountLayoutControlItem.Size = new Size(248, 44);
            this.amountLayoutControlItem.Text = "Order amount:";
            this.amountLayoutControlItem.TextSize = new Size(93, 13);
            // 
            // referenceNumberLayoutControlItem
            // 
            this.referenceNumberLayoutControlItem.Control = this.referenceNumberEdit;
            this.referenceNumberLayoutControlItem.CustomizationFormText = "Reference Number";
            this.referenceNumberLayoutControlItem.Location = new Point(0, 140);
            this.referenceNumberLayoutControlItem.Name = "referenceNumberLayoutControlItem";
            this.referenceNumberLayoutControlItem.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 22, 2);
            this.referenceNumberLayoutControlItem.Size = new Size(350, 44);
            this.referenceNumberLayoutControlItem.Text = "Reference number:";
            this.referenceNumberLayoutControlItem.TextSize = new Size(93, 13);
            // 
            // noteLayoutControlItem
            // 
            this.noteLayoutControlItem.Control = this.noteEdit;
            this.noteLayoutControlItem.CustomizationFormText = "layoutControlItem1";
            this.noteLayoutControlItem.Location = new Point(0, 184);
            this.noteLayoutControlItem.Name = "noteLayoutControlItem";
            this.noteLayoutControlItem.Size = new Size(350, 96);
            this.noteLayoutControlItem.Text = "Note:";
            this.noteLayoutControlItem.TextSize = new Size(93, 13);
            // 
            // currencyLayoutControlItem
            // 
            this.currencyLayoutControlItem.Control = this.currencyEdit;
            this.currencyLayoutControlItem.CustomizationFormText = "Amount Currency";
            this.currencyLayoutControlItem.Location = new Point(248, 72);
            this.currencyLayoutControlItem.Name = "currencyLayoutControlItem";
            this.currencyLayoutControlItem.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 22, 2);
            this.currencyLayoutControlItem.Size = new Size(102, 44);
            this.currencyLayoutControlItem.Text = "Amount Currency";
            this.currencyLayoutControlItem.TextSize = new Size(0, 0);
            this.currencyLayoutControlItem.TextVisible = false;
            // 
            // paymentSystemLayoutControlItem
            // 
            this.paymentSystemLayoutControlItem.Control = this.paymentSystemEdit;
            this.paymentSystemLayoutControlItem.CustomizationFormText = "Payment System";
            this.paymentSystemLayoutControlItem.Location = new Point(0, 24);
            this.paymentSystemLayoutControlItem.Name = "paymentSystemLayoutControlItem";
            this.paymentSystemLayoutControlItem.Size = new Size(350, 24);
            this.paymentSystemLayoutControlItem.Text = "Payment system:";
            this.paymentSystemLayoutControlItem.TextSize = new Size(93, 13);
            // 
            // userLayoutControlItem
            // 
            this.userLayoutControlItem.Control = this.pictureEdit;
            this.userLayoutControlItem.Location = new Point(0, 0);
            this.userLayoutControlItem.Name = "userLayoutControlItem";
            this.userLayoutControlItem.Size = new Size(129, 24);
            this.userLayoutControlItem.Text = "Player:";
            this.userLayoutControlItem.TextSize = new Size(93, 13);
            // 
            // saveButton
            // 
            this.saveButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.saveButton.Location = new Point(193, 303);
            this.saveButton.Name = "saveButton";
            this.saveButton.Size = new Size(75, 23);
            this.saveButton.TabIndex = 1;
            this.saveButton.Text = "Deposit";
            this.saveButton.Click += new EventHandler(this.saveButton_Click);
            // 
            // closeButton
            // 
            this.closeButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.closeButton.DialogResult = DialogResult.Cancel;
            this.closeButton.Location = new Point(274, 303);
            this.closeButton.Name = "closeButton";
            this.closeButton.Size = new Size(75, 23);
            this.closeButton.TabIndex = 2;
            this.closeButton.Text = "Cancel";
            this.closeButton.Click += new EventHandler(this.closeButton_Click);
            // 
            // topUpWallet
            // 
            this.topUpWallet.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.topUpWallet.Location = new Point(112, 128);
            this.topUpWallet.MaximumSize = new Size(0, 24);
            this.topUpWallet.Name = "topUpWallet";
            this.topUpWallet.SelectedWallet = null;
            this.topUpWallet.Size = new Size(241, 20);
            this.topUpWallet.TabIndex = 9;
            // 
            // selectorWithButtonsControl
            // 
            this.selectorWithButtonsControl.Location = new Point(112, 60);
            this.selectorWithButtonsControl.Name = "selectorWithButtonsControl";
            this.selectorWithButtonsControl.SelectedId = null;
            this.selectorWithButtonsControl.Size = new Size(241, 20);
            this.selectorWithButtonsControl.TabIndex = 8;
            // 
            // paymentMeansInfoLayoutControlItem
            // 
            this.paymentMeansInfoLayoutControlItem.Control = this.selectorWithButtonsControl;
            this.paymentMeansInfoLayoutControlItem.CustomizationFormText = "Payment System";
            this.paymentMeansInfoLayoutControlItem.Location = new Point(0, 48);
            this.paymentMeansInfoLayoutControlItem.Name = "paymentMeansInfoLayoutControlItem";
            this.paymentMeansInfoLayoutControlItem.Size = new Size(350, 24);
            this.paymentMeansInfoLayoutControlItem.Text = "Payment means:";
            this.paymentMeansInfoLayoutControlItem.TextSize = new Size(93, 13);
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.topUpWallet;
            this.layoutControlItem1.Location = new Point(0, 116);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new Size(350, 24);
            this.layoutControlItem1.Text = "Top-up wallet:";
            this.layoutControlItem1.TextAlignMode = TextAlignModeItem.AutoSize;
            this.layoutControlItem1.TextSize = new Size(93, 13);
            // 
            // DepositForm
            // 
            this.AcceptButton = this.saveButton;
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.AutoSize = true;
            this.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.ClientSize = new Size(360, 338);
            this.Controls.Add(this.closeButton);
            this.Controls.Add(this.saveButton);
            this.Controls.Add(this.layoutControl);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "DepositForm";
            this.ShowIcon = false;
            this.SizeGripStyle = SizeGripStyle.Show;
            this.Text = "DepositForm";
            this.Load += new EventHandler(this.DepositForm_Load);
            ((ISupportInitialize)(this.layoutControl)).EndInit();
            this.layoutControl.ResumeLayout(false);
            ((ISupportInitialize)(this.pictureEdit.Properties)).EndInit();
            ((ISupportInitialize)(this.noteEdit.Properties)).EndInit();
            ((ISupportInitialize)(this.paymentSystemEdit.Properties)).EndInit();
            ((ISupportInitialize)(this.referenceNumberEdit.Properties)).EndInit();
            ((ISupportInitialize)(this.amountEdit.Properties)).EndInit();
            ((ISupportInitialize)(this.currencyEdit.Properties)).EndInit();
            ((ISupportInitialize)(this.layoutControlGroup)).EndInit();
            ((ISupportInitialize)(this.userLayoutControlItem1)).EndInit();
            ((ISupportInitialize)(this.amountLayoutControlItem)).EndInit();
            ((ISupportInitialize)(this.referenceNumberLayoutControlItem)).EndInit();
            ((ISupportInitialize)(this.noteLayoutControlItem)).EndInit();
            ((ISupportInitialize)(this.currencyLayoutControlItem)).EndInit();
            ((ISupportInitialize)(this.paymentSystemLayoutControlItem)).EndInit();
            ((ISupportInitialize)(this.userLayoutControlItem)).EndInit();
            ((ISupportInitialize)(this.dxValidationProvider)).EndInit();
            ((ISupportInitialize)(this.paymentMeansInfoLayoutControlItem)).EndInit();
            ((ISupportInitialize)(this.layoutControlItem1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
