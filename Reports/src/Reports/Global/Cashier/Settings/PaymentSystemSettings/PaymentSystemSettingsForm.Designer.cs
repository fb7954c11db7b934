namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.Settings.PaymentSystemSettings {
    using System.ComponentModel;
    using DevExpress.XtraEditors.DXErrorProvider;
    using System.Diagnostics;
    using System.CodeDom.Compiler;
    using DevExpress.XtraLayout.Utils;
using DevExpress.Utils;

#pragma warning disable 1591

    partial class PaymentSystemSettingsForm {

        [DebuggerNonUserCode()]
        [GeneratedCode("System.Windows.Forms", "19.1.1.0")]
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        [System.Diagnostics.DebuggerStepThrough()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Windows Forms Visual Designer for DevExpress", "19.1.1.0")]
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PaymentSystemSettingsForm));
            this.settingsLayoutControl = new DevExpress.XtraLayout.LayoutControl();
            this.billingDescriptorTextEdit = new DevExpress.XtraEditors.TextEdit();
            this.merchantIDEdit = new DevExpress.XtraEditors.TextEdit();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.billingDescriptorLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.merchantIDLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControl = new DevExpress.XtraLayout.LayoutControl();
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.layoutControl3 = new DevExpress.XtraLayout.LayoutControl();
            this.pictureEdit1 = new DevExpress.XtraEditors.PictureEdit();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.activeCountTextEdit = new DevExpress.XtraEditors.TextEdit();
            this.maximumCheckEdit = new DevExpress.XtraEditors.CheckEdit();
            this.forbidDuplicatedCheckEdit = new DevExpress.XtraEditors.CheckEdit();
            this.pictureEdit2 = new DevExpress.XtraEditors.PictureEdit();
            this.layoutControlGroup3 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem2 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlItem5 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem3 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlItem6 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem7 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem8 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControl2 = new DevExpress.XtraLayout.LayoutControl();
            this.viewFeesLink = new DevExpress.XtraEditors.HyperLinkEdit();
            this.viewDepositLimitsLink = new DevExpress.XtraEditors.HyperLinkEdit();
            this.layoutControlGroup2 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.viewFeesLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.viewDepositLimitsLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.limitsLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.agentDepositFailedEmailTemplatesControl = new Com.Torsatra.ServiceManager.Reports.Common.GUI.ComboBoxViewControl();
            this.agentDepositApprovedEmailTemplatesControl = new Com.Torsatra.ServiceManager.Reports.Common.GUI.ComboBoxViewControl();
            this.playerDepositFailedEmailTemplatesControl = new Com.Torsatra.ServiceManager.Reports.Common.GUI.ComboBoxViewControl();
            this.playerDepositApprovedEmailTemplatesControl = new Com.Torsatra.ServiceManager.Reports.Common.GUI.ComboBoxViewControl();
            this.currenciesTreeList = new DevExpress.XtraTreeList.TreeList();
            this.currencyTreeListColumn = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.resetToDefaultLink = new DevExpress.XtraEditors.HyperLinkEdit();
            this.undoChangesLink = new DevExpress.XtraEditors.HyperLinkEdit();
            this.supportedDepositsLabel = new DevExpress.XtraEditors.LabelControl();
            this.imageCollection = new DevExpress.Utils.ImageCollection(this.components);
            this.emailTemplatesLabel = new DevExpress.XtraEditors.LabelControl();
            this.unsupportedDepositsLabel = new DevExpress.XtraEditors.LabelControl();
            this.facesTreeList = new DevExpress.XtraTreeList.TreeList();
            this.faceTreeListColumn = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.toolTipController = new DevExpress.Utils.ToolTipController(this.components);
            this.supportedWithdrawalsLabel = new DevExpress.XtraEditors.LabelControl();
            this.enabledCheckBox = new DevExpress.XtraEditors.CheckEdit();
            this.unsupportedWithdrawalsLabel = new DevExpress.XtraEditors.LabelControl();
            this.layoutControlGroup = new DevExpress.XtraLayout.LayoutControlGroup();
            this.facesLayoutControlGroup = new DevExpress.XtraLayout.LayoutControlGroup();
            this.facesLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.generalLayoutControlGroup = new DevExpress.XtraLayout.LayoutControlGroup();
            this.enabledLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.supportedDepositsLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.unsupportedDepositsLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.supportedWithdrawalsLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.unsupportedWithdrawalsLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.otherLayoutControlGroup = new DevExpress.XtraLayout.LayoutControlGroup();
            this.emptySpaceItem4 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.emailTemplatesLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.playerDepositApprovedTemplateLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.playerDepositFailedTemplateLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.agentDepositApprovedTemplateLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.agentDepositFailedTemplateLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.currenciesLayoutControlGroup = new DevExpress.XtraLayout.LayoutControlGroup();
            this.currenciesLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.settingsLayoutControlGroup = new DevExpress.XtraLayout.LayoutControlGroup();
            this.settingsLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.undoChangesLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.resetToDefaultLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem5 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.saveButton = new DevExpress.XtraEditors.SimpleButton();
            this.closeButton = new DevExpress.XtraEditors.SimpleButton();
            this.commentLabel = new DevExpress.XtraEditors.LabelControl();
            this.dxValidationProvider = new DevExpress.XtraEditors.DXErrorProvider.DXValidationProvider();
            ((System.ComponentModel.ISupportInitialize)(this.billingDescriptorTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.settingsLayoutControl)).BeginInit();
            this.settingsLayoutControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.merchantIDEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.billingDescriptorLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.merchantIDLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl)).BeginInit();
            this.layoutControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl3)).BeginInit();
            this.layoutControl3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureEdit1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.activeCountTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.maximumCheckEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.forbidDuplicatedCheckEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureEdit2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl2)).BeginInit();
            this.layoutControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.viewFeesLink.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.viewDepositLimitsLink.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.viewFeesLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.viewDepositLimitsLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.limitsLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.currenciesTreeList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.resetToDefaultLink.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.undoChangesLink.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageCollection)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.facesTreeList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.enabledCheckBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.facesLayoutControlGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.facesLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.generalLayoutControlGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.enabledLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.supportedDepositsLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.unsupportedDepositsLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.supportedWithdrawalsLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.unsupportedWithdrawalsLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.otherLayoutControlGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emailTemplatesLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.playerDepositApprovedTemplateLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.playerDepositFailedTemplateLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.agentDepositApprovedTemplateLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.agentDepositFailedTemplateLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.currenciesLayoutControlGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.currenciesLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.settingsLayoutControlGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.settingsLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.undoChangesLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.resetToDefaultLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dxValidationProvider)).BeginInit();
            this.SuspendLayout();
            // 
            // billingDescriptorTextEdit
            // 
            this.billingDescriptorTextEdit.Location = new System.Drawing.Point(87, 2);
            this.billingDescriptorTextEdit.Name = "billingDescriptorTextEdit";
            this.billingDescriptorTextEdit.Size = new System.Drawing.Size(556, 20);
            this.billingDescriptorTextEdit.StyleController = this.settingsLayoutControl;
            this.billingDescriptorTextEdit.TabIndex = 0;
            // 
            // settingsLayoutControl
            // 
            this.settingsLayoutControl.AllowCustomization = false;
            this.settingsLayoutControl.Controls.Add(this.billingDescriptorTextEdit);
            this.settingsLayoutControl.Controls.Add(this.merchantIDEdit);
            this.settingsLayoutControl.Location = new System.Drawing.Point(152, 229);
            this.settingsLayoutControl.Name = "settingsLayoutControl";
            this.settingsLayoutControl.Root = this.layoutControlGroup1;
            this.settingsLayoutControl.Size = new System.Drawing.Size(645, 242);
            this.settingsLayoutControl.TabIndex = 14;
            this.settingsLayoutControl.Text = "layoutControl1";
            // 
            // merchantIDEdit
            // 
            this.merchantIDEdit.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.merchantIDEdit.Location = new System.Drawing.Point(87, 26);
            this.merchantIDEdit.Name = "merchantIDEdit";
            this.merchantIDEdit.Size = new System.Drawing.Size(556, 20);
            this.merchantIDEdit.StyleController = this.settingsLayoutControl;
            this.merchantIDEdit.TabIndex = 1;
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.CustomizationFormText = "layoutControlGroup1";
            this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.billingDescriptorLayoutControlItem,
            this.merchantIDLayoutControlItem});
            this.layoutControlGroup1.Name = "layoutControlGroup1";
            this.layoutControlGroup1.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlGroup1.Size = new System.Drawing.Size(645, 242);
            this.layoutControlGroup1.TextVisible = false;
            // 
            // billingDescriptorLayoutControlItem
            // 
            this.billingDescriptorLayoutControlItem.Control = this.billingDescriptorTextEdit;
            this.billingDescriptorLayoutControlItem.CustomizationFormText = "Billing Descriptor:";
            this.billingDescriptorLayoutControlItem.Location = new System.Drawing.Point(0, 0);
            this.billingDescriptorLayoutControlItem.Name = "billingDescriptorLayoutControlItem";
            this.billingDescriptorLayoutControlItem.Size = new System.Drawing.Size(645, 24);
            this.billingDescriptorLayoutControlItem.Text = "Billing Descriptor:";
            this.billingDescriptorLayoutControlItem.TextSize = new System.Drawing.Size(82, 13);
            // 
            // merchantIDLayoutControlItem
            // 
            this.merchantIDLayoutControlItem.Control = this.merchantIDEdit;
            this.merchantIDLayoutControlItem.CustomizationFormText = "Merchant ID:";
            this.merchantIDLayoutControlItem.Location = new System.Drawing.Point(0, 24);
            this.merchantIDLayoutControlItem.Name = "merchantIDLayoutControlItem";
            this.merchantIDLayoutControlItem.Size = new System.Drawing.Size(645, 218);
            this.merchantIDLayoutControlItem.Text = "Merchant ID:";
            this.merchantIDLayoutControlItem.TextSize = new System.Drawing.Size(82, 13);
            // 
            // layoutControl
            // 
            this.layoutControl.AllowCustomization = false;
            this.layoutControl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.layoutControl.Controls.Add(this.layoutControl1);
            this.layoutControl.Controls.Add(this.agentDepositFailedEmailTemplatesControl);
            this.layoutControl.Controls.Add(this.agentDepositApprovedEmailTemplatesControl);
            this.layoutControl.Controls.Add(this.playerDepositFailedEmailTemplatesControl);
            this.layoutControl.Controls.Add(this.playerDepositApprovedEmailTemplatesControl);
            this.layoutControl.Controls.Add(this.currenciesTreeList);
            this.layoutControl.Controls.Add(this.resetToDefaultLink);
            this.layoutControl.Controls.Add(this.undoChangesLink);
            this.layoutControl.Controls.Add(this.settingsLayoutControl);
            this.layoutControl.Controls.Add(this.supportedDepositsLabel);
            this.layoutControl.Controls.Add(this.emailTemplatesLabel);
            this.layoutControl.Controls.Add(this.unsupportedDepositsLabel);
            this.layoutControl.Controls.Add(this.facesTreeList);
            this.layoutControl.Controls.Add(this.supportedWithdrawalsLabel);
            this.layoutControl.Controls.Add(this.enabledCheckBox);
            this.layoutControl.Controls.Add(this.unsupportedWithdrawalsLabel);
            this.layoutControl.Location = new System.Drawing.Point(12, 12);
            this.layoutControl.Name = "layoutControl";
            this.layoutControl.Root = this.layoutControlGroup;
            this.layoutControl.Size = new System.Drawing.Size(805, 501);
            this.layoutControl.TabIndex = 0;
            this.layoutControl.Text = "layoutControl1";
            // 
            // layoutControl1
            // 
            this.layoutControl1.AllowCustomization = false;
            this.layoutControl1.Controls.Add(this.layoutControl3);
            this.layoutControl1.Controls.Add(this.layoutControl2);
            this.layoutControl1.Location = new System.Drawing.Point(404, 28);
            this.layoutControl1.MinimumSize = new System.Drawing.Size(391, 20);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.Root = this.Root;
            this.layoutControl1.Size = new System.Drawing.Size(391, 52);
            this.layoutControl1.TabIndex = 17;
            this.layoutControl1.Text = "layoutControl1";
            // 
            // layoutControl3
            // 
            this.layoutControl3.AutoScroll = false;
            this.layoutControl3.Controls.Add(this.pictureEdit1);
            this.layoutControl3.Controls.Add(this.labelControl1);
            this.layoutControl3.Controls.Add(this.activeCountTextEdit);
            this.layoutControl3.Controls.Add(this.maximumCheckEdit);
            this.layoutControl3.Controls.Add(this.forbidDuplicatedCheckEdit);
            this.layoutControl3.Controls.Add(this.pictureEdit2);
            this.layoutControl3.Location = new System.Drawing.Point(128, 2);
            this.layoutControl3.Name = "layoutControl3";
            this.layoutControl3.Root = this.layoutControlGroup3;
            this.layoutControl3.Size = new System.Drawing.Size(261, 48);
            this.layoutControl3.TabIndex = 5;
            this.layoutControl3.Text = "layoutControl3";
            // 
            // pictureEdit1
            // 
            this.pictureEdit1.EditValue = global::Com.Torsatra.ServiceManager.Reports.Properties.Resources.info;
            this.pictureEdit1.Location = new System.Drawing.Point(130, 0);
            this.pictureEdit1.Margin = new System.Windows.Forms.Padding(0, 2, 0, 0);
            this.pictureEdit1.MaximumSize = new System.Drawing.Size(20, 20);
            this.pictureEdit1.Name = "pictureEdit1";
            this.pictureEdit1.Properties.AllowFocused = false;
            this.pictureEdit1.Properties.ShowMenu = false;
            this.pictureEdit1.Properties.ReadOnly = true;
            this.pictureEdit1.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.pictureEdit1.Properties.Appearance.Options.UseBackColor = true;
            this.pictureEdit1.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pictureEdit1.Properties.ShowCameraMenuItem = DevExpress.XtraEditors.Controls.CameraMenuItemVisibility.Auto;
            this.pictureEdit1.Size = new System.Drawing.Size(20, 20);
            this.pictureEdit1.StyleController = this.layoutControl3;
            this.pictureEdit1.TabIndex = 8;
            this.pictureEdit1.ToolTip = "Each payment means can be used by one player only";
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(126, 25);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Padding = new System.Windows.Forms.Padding(0, 4, 0, 0);
            this.labelControl1.Size = new System.Drawing.Size(103, 17);
            this.labelControl1.StyleController = this.layoutControl3;
            this.labelControl1.TabIndex = 7;
            this.labelControl1.Text = "active PMs per player";
            // 
            // activeCountTextEdit
            // 
            this.activeCountTextEdit.EditValue = ((long)(0));
            this.activeCountTextEdit.Location = new System.Drawing.Point(72, 25);
            this.activeCountTextEdit.Name = "activeCountTextEdit";
            this.activeCountTextEdit.Properties.Appearance.Options.UseTextOptions = true;
            this.activeCountTextEdit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.activeCountTextEdit.Size = new System.Drawing.Size(50, 20);
            this.activeCountTextEdit.StyleController = this.layoutControl3;
            this.activeCountTextEdit.TabIndex = 6;
            this.activeCountTextEdit.EditValueChanged += new System.EventHandler(this.activeCountTextEdit_EditValueChanged);
            // 
            // maximumCheckEdit
            // 
            this.maximumCheckEdit.EditValue = true;
            this.maximumCheckEdit.Location = new System.Drawing.Point(2, 25);
            this.maximumCheckEdit.Name = "maximumCheckEdit";
            this.maximumCheckEdit.Properties.Caption = "Maximum";
            this.maximumCheckEdit.Size = new System.Drawing.Size(66, 19);
            this.maximumCheckEdit.StyleController = this.layoutControl3;
            this.maximumCheckEdit.TabIndex = 5;
            // 
            // forbidDuplicatedCheckEdit
            // 
            this.forbidDuplicatedCheckEdit.EditValue = true;
            this.forbidDuplicatedCheckEdit.Location = new System.Drawing.Point(2, 2);
            this.forbidDuplicatedCheckEdit.Name = "forbidDuplicatedCheckEdit";
            this.forbidDuplicatedCheckEdit.Properties.Caption = "Forbid duplicated PMs";
            this.forbidDuplicatedCheckEdit.Size = new System.Drawing.Size(126, 19);
            this.forbidDuplicatedCheckEdit.StyleController = this.layoutControl3;
            this.forbidDuplicatedCheckEdit.TabIndex = 4;
            // 
            // pictureEdit2
            // 
            this.pictureEdit2.EditValue = global::Com.Torsatra.ServiceManager.Reports.Properties.Resources.info;
            this.pictureEdit2.Location = new System.Drawing.Point(231, 23);
            this.pictureEdit2.Margin = new System.Windows.Forms.Padding(0);
            this.pictureEdit2.MaximumSize = new System.Drawing.Size(20, 20);
            this.pictureEdit2.Name = "pictureEdit2";
            this.pictureEdit2.Properties.AllowFocused = false;
            this.pictureEdit2.Properties.ShowMenu = false;
            this.pictureEdit2.Properties.ReadOnly = true;
            this.pictureEdit2.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.pictureEdit2.Properties.Appearance.Options.UseBackColor = true;
            this.pictureEdit2.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pictureEdit2.Properties.ShowCameraMenuItem = DevExpress.XtraEditors.Controls.CameraMenuItemVisibility.Auto;
            this.pictureEdit2.Size = new System.Drawing.Size(20, 20);
            this.pictureEdit2.StyleController = this.layoutControl3;
            this.pictureEdit2.TabIndex = 8;
            this.pictureEdit2.ToolTip = resources.GetString("pictureEdit2.ToolTip");
            // 
            // layoutControlGroup3
            // 
            this.layoutControlGroup3.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup3.GroupBordersVisible = false;
            this.layoutControlGroup3.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem4,
            this.emptySpaceItem2,
            this.layoutControlItem5,
            this.emptySpaceItem3,
            this.layoutControlItem6,
            this.layoutControlItem7,
            this.layoutControlItem3,
            this.layoutControlItem8});
            this.layoutControlGroup3.Name = "Root";
            this.layoutControlGroup3.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlGroup3.Size = new System.Drawing.Size(261, 48);
            this.layoutControlGroup3.TextVisible = false;
            // 
            // layoutControlItem4
            // 
            this.layoutControlItem4.Control = this.forbidDuplicatedCheckEdit;
            this.layoutControlItem4.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem4.Name = "layoutControlItem4";
            this.layoutControlItem4.Size = new System.Drawing.Size(130, 23);
            this.layoutControlItem4.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem4.TextVisible = false;
            // 
            // emptySpaceItem2
            // 
            this.emptySpaceItem2.AllowHotTrack = false;
            this.emptySpaceItem2.Location = new System.Drawing.Point(251, 23);
            this.emptySpaceItem2.Name = "emptySpaceItem2";
            this.emptySpaceItem2.Size = new System.Drawing.Size(10, 25);
            this.emptySpaceItem2.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutControlItem5
            // 
            this.layoutControlItem5.Control = this.maximumCheckEdit;
            this.layoutControlItem5.Location = new System.Drawing.Point(0, 23);
            this.layoutControlItem5.Name = "layoutControlItem5";
            this.layoutControlItem5.Size = new System.Drawing.Size(70, 25);
            this.layoutControlItem5.Text = "Maximum";
            this.layoutControlItem5.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem5.TextVisible = false;
            // 
            // emptySpaceItem3
            // 
            this.emptySpaceItem3.AllowHotTrack = false;
            this.emptySpaceItem3.Location = new System.Drawing.Point(150, 0);
            this.emptySpaceItem3.Name = "emptySpaceItem3";
            this.emptySpaceItem3.Size = new System.Drawing.Size(111, 23);
            this.emptySpaceItem3.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutControlItem6
            // 
            this.layoutControlItem6.Control = this.activeCountTextEdit;
            this.layoutControlItem6.Location = new System.Drawing.Point(70, 23);
            this.layoutControlItem6.Name = "layoutControlItem6";
            this.layoutControlItem6.Size = new System.Drawing.Size(54, 25);
            this.layoutControlItem6.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem6.TextVisible = false;
            // 
            // layoutControlItem7
            // 
            this.layoutControlItem7.Control = this.labelControl1;
            this.layoutControlItem7.ControlAlignment = System.Drawing.ContentAlignment.BottomLeft;
            this.layoutControlItem7.Location = new System.Drawing.Point(124, 23);
            this.layoutControlItem7.Name = "layoutControlItem7";
            this.layoutControlItem7.Size = new System.Drawing.Size(107, 25);
            this.layoutControlItem7.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem7.TextVisible = false;
            // 
            // layoutControlItem3
            // 
            this.layoutControlItem3.Control = this.pictureEdit1;
            this.layoutControlItem3.Location = new System.Drawing.Point(130, 0);
            this.layoutControlItem3.Name = "layoutControlItem3";
            this.layoutControlItem3.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlItem3.Size = new System.Drawing.Size(20, 23);
            this.layoutControlItem3.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem3.TextVisible = false;
            // 
            // layoutControlItem8
            // 
            this.layoutControlItem8.Control = this.pictureEdit2;
            this.layoutControlItem8.ControlAlignment = System.Drawing.ContentAlignment.BottomLeft;
            this.layoutControlItem8.CustomizationFormText = "layoutControlItem3";
            this.layoutControlItem8.Location = new System.Drawing.Point(231, 23);
            this.layoutControlItem8.Name = "layoutControlItem8";
            this.layoutControlItem8.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlItem8.Size = new System.Drawing.Size(20, 25);
            this.layoutControlItem8.Text = "layoutControlItem3";
            this.layoutControlItem8.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem8.TextVisible = false;
            // 
            // layoutControl2
            // 
            this.layoutControl2.AllowCustomization = false;
            this.layoutControl2.Controls.Add(this.viewFeesLink);
            this.layoutControl2.Controls.Add(this.viewDepositLimitsLink);
            this.layoutControl2.Location = new System.Drawing.Point(2, 2);
            this.layoutControl2.Name = "layoutControl2";
            this.layoutControl2.Root = this.layoutControlGroup2;
            this.layoutControl2.Size = new System.Drawing.Size(122, 48);
            this.layoutControl2.TabIndex = 4;
            this.layoutControl2.Text = "layoutControl2";
            // 
            // viewFeesLink
            // 
            this.viewFeesLink.EditValue = "View fees from players";
            this.viewFeesLink.Location = new System.Drawing.Point(2, 24);
            this.viewFeesLink.Name = "viewFeesLink";
            this.viewFeesLink.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.viewFeesLink.Properties.Appearance.Options.UseBackColor = true;
            this.viewFeesLink.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.viewFeesLink.Size = new System.Drawing.Size(118, 18);
            this.viewFeesLink.StyleController = this.layoutControl2;
            this.viewFeesLink.TabIndex = 9;
            this.viewFeesLink.OpenLink += new DevExpress.XtraEditors.Controls.OpenLinkEventHandler(this.viewFeesLink_OpenLink);
            // 
            // viewDepositLimitsLink
            // 
            this.viewDepositLimitsLink.EditValue = "View deposit limits";
            this.viewDepositLimitsLink.Location = new System.Drawing.Point(2, 2);
            this.viewDepositLimitsLink.Name = "viewDepositLimitsLink";
            this.viewDepositLimitsLink.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.viewDepositLimitsLink.Properties.Appearance.Options.UseBackColor = true;
            this.viewDepositLimitsLink.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.viewDepositLimitsLink.Size = new System.Drawing.Size(118, 18);
            this.viewDepositLimitsLink.StyleController = this.layoutControl2;
            this.viewDepositLimitsLink.TabIndex = 8;
            this.viewDepositLimitsLink.OpenLink += new DevExpress.XtraEditors.Controls.OpenLinkEventHandler(this.viewDepositLimitsLink_OpenLink);
            // 
            // layoutControlGroup2
            // 
            this.layoutControlGroup2.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup2.GroupBordersVisible = false;
            this.layoutControlGroup2.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.viewFeesLayoutControlItem,
            this.viewDepositLimitsLayoutControlItem});
            this.layoutControlGroup2.Name = "layoutControlGroup2";
            this.layoutControlGroup2.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlGroup2.Size = new System.Drawing.Size(122, 48);
            this.layoutControlGroup2.TextVisible = false;
            // 
            // viewFeesLayoutControlItem
            // 
            this.viewFeesLayoutControlItem.Control = this.viewFeesLink;
            this.viewFeesLayoutControlItem.Location = new System.Drawing.Point(0, 22);
            this.viewFeesLayoutControlItem.Name = "viewFeesLayoutControlItem";
            this.viewFeesLayoutControlItem.Size = new System.Drawing.Size(122, 26);
            this.viewFeesLayoutControlItem.TextSize = new System.Drawing.Size(0, 0);
            this.viewFeesLayoutControlItem.TextVisible = false;
            this.viewFeesLayoutControlItem.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.OnlyInCustomization;
            // 
            // viewDepositLimitsLayoutControlItem
            // 
            this.viewDepositLimitsLayoutControlItem.Control = this.viewDepositLimitsLink;
            this.viewDepositLimitsLayoutControlItem.Location = new System.Drawing.Point(0, 0);
            this.viewDepositLimitsLayoutControlItem.Name = "viewDepositLimitsLayoutControlItem";
            this.viewDepositLimitsLayoutControlItem.Size = new System.Drawing.Size(122, 22);
            this.viewDepositLimitsLayoutControlItem.TextSize = new System.Drawing.Size(0, 0);
            this.viewDepositLimitsLayoutControlItem.TextVisible = false;
            this.viewDepositLimitsLayoutControlItem.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.OnlyInCustomization;
            // 
            // Root
            // 
            this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.Root.GroupBordersVisible = false;
            this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem2,
            this.limitsLayoutControlItem});
            this.Root.Name = "Root";
            this.Root.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.Root.Size = new System.Drawing.Size(391, 52);
            this.Root.TextVisible = false;
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.layoutControl2;
            this.layoutControlItem2.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Size = new System.Drawing.Size(126, 52);
            this.layoutControlItem2.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem2.TextVisible = false;
            // 
            // limitsLayoutControlItem
            // 
            this.limitsLayoutControlItem.Control = this.layoutControl3;
            this.limitsLayoutControlItem.Location = new System.Drawing.Point(126, 0);
            this.limitsLayoutControlItem.Name = "limitsLayoutControlItem";
            this.limitsLayoutControlItem.Size = new System.Drawing.Size(265, 52);
            this.limitsLayoutControlItem.TextSize = new System.Drawing.Size(0, 0);
            this.limitsLayoutControlItem.TextVisible = false;
            this.limitsLayoutControlItem.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.OnlyInCustomization;
            // 
            // agentDepositFailedEmailTemplatesControl
            // 
            this.agentDepositFailedEmailTemplatesControl.Location = new System.Drawing.Point(536, 171);
            this.agentDepositFailedEmailTemplatesControl.Name = "agentDepositFailedEmailTemplatesControl";
            this.agentDepositFailedEmailTemplatesControl.OnSelectedItemChanged = null;
            this.agentDepositFailedEmailTemplatesControl.Size = new System.Drawing.Size(261, 24);
            this.agentDepositFailedEmailTemplatesControl.TabIndex = 12;
            // 
            // agentDepositApprovedEmailTemplatesControl
            // 
            this.agentDepositApprovedEmailTemplatesControl.Location = new System.Drawing.Point(536, 147);
            this.agentDepositApprovedEmailTemplatesControl.Name = "agentDepositApprovedEmailTemplatesControl";
            this.agentDepositApprovedEmailTemplatesControl.OnSelectedItemChanged = null;
            this.agentDepositApprovedEmailTemplatesControl.Size = new System.Drawing.Size(261, 24);
            this.agentDepositApprovedEmailTemplatesControl.TabIndex = 11;
            // 
            // playerDepositFailedEmailTemplatesControl
            // 
            this.playerDepositFailedEmailTemplatesControl.Location = new System.Drawing.Point(536, 123);
            this.playerDepositFailedEmailTemplatesControl.Name = "playerDepositFailedEmailTemplatesControl";
            this.playerDepositFailedEmailTemplatesControl.OnSelectedItemChanged = null;
            this.playerDepositFailedEmailTemplatesControl.Size = new System.Drawing.Size(261, 24);
            this.playerDepositFailedEmailTemplatesControl.TabIndex = 10;
            // 
            // playerDepositApprovedEmailTemplatesControl
            // 
            this.playerDepositApprovedEmailTemplatesControl.Location = new System.Drawing.Point(536, 99);
            this.playerDepositApprovedEmailTemplatesControl.Name = "playerDepositApprovedEmailTemplatesControl";
            this.playerDepositApprovedEmailTemplatesControl.OnSelectedItemChanged = null;
            this.playerDepositApprovedEmailTemplatesControl.Size = new System.Drawing.Size(261, 24);
            this.playerDepositApprovedEmailTemplatesControl.TabIndex = 9;
            // 
            // currenciesTreeList
            // 
            this.currenciesTreeList.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.currencyTreeListColumn});
            this.currenciesTreeList.DataSource = null;
            this.currenciesTreeList.Location = new System.Drawing.Point(203, 23);
            this.currenciesTreeList.Name = "currenciesTreeList";
            this.currenciesTreeList.BeginUnboundLoad();
            this.currenciesTreeList.AppendNode(new object[] {
            "Currency"}, -1);
            this.currenciesTreeList.EndUnboundLoad();
            this.currenciesTreeList.OptionsBehavior.AutoChangeParent = false;
            this.currenciesTreeList.OptionsBehavior.Editable = false;
            this.currenciesTreeList.OptionsBehavior.ResizeNodes = false;
            this.currenciesTreeList.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.currenciesTreeList.OptionsView.CheckBoxStyle = DevExpress.XtraTreeList.DefaultNodeCheckBoxStyle.Check;
            this.currenciesTreeList.OptionsView.ShowColumns = false;
            this.currenciesTreeList.OptionsView.ShowHorzLines = false;
            this.currenciesTreeList.OptionsView.ShowIndentAsRowStyle = true;
            this.currenciesTreeList.OptionsView.ShowIndicator = false;
            this.currenciesTreeList.OptionsView.ShowRoot = false;
            this.currenciesTreeList.OptionsView.ShowVertLines = false;
            this.currenciesTreeList.ShowButtonMode = DevExpress.XtraTreeList.ShowButtonModeEnum.ShowOnlyInEditor;
            this.currenciesTreeList.Size = new System.Drawing.Size(186, 175);
            this.currenciesTreeList.TabIndex = 5;
            this.currenciesTreeList.BeforeCheckNode += new DevExpress.XtraTreeList.CheckNodeEventHandler(this.currenciesTreeList_BeforeCheckNode);
            this.currenciesTreeList.CustomDrawNodeCheckBox += new DevExpress.XtraTreeList.CustomDrawNodeCheckBoxEventHandler(this.currenciesTreeList_CustomDrawNodeCheckBox);
            // 
            // currencyTreeListColumn
            // 
            this.currencyTreeListColumn.Caption = "currencyTreeListColumn";
            this.currencyTreeListColumn.FieldName = "currencyTreeListColumn";
            this.currencyTreeListColumn.MinWidth = 36;
            this.currencyTreeListColumn.Name = "currencyTreeListColumn";
            this.currencyTreeListColumn.Visible = true;
            this.currencyTreeListColumn.VisibleIndex = 0;
            this.currencyTreeListColumn.Width = 91;
            // 
            // resetToDefaultLink
            // 
            this.resetToDefaultLink.EditValue = "Reset to default";
            this.resetToDefaultLink.Location = new System.Drawing.Point(623, 473);
            this.resetToDefaultLink.Name = "resetToDefaultLink";
            this.resetToDefaultLink.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.resetToDefaultLink.Properties.Appearance.Options.UseBackColor = true;
            this.resetToDefaultLink.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.resetToDefaultLink.Size = new System.Drawing.Size(92, 18);
            this.resetToDefaultLink.StyleController = this.layoutControl;
            this.resetToDefaultLink.TabIndex = 15;
            this.resetToDefaultLink.OpenLink += new DevExpress.XtraEditors.Controls.OpenLinkEventHandler(this.resetToDefaultLink_OpenLink);
            // 
            // undoChangesLink
            // 
            this.undoChangesLink.EditValue = "Undo Changes";
            this.undoChangesLink.Location = new System.Drawing.Point(719, 473);
            this.undoChangesLink.Name = "undoChangesLink";
            this.undoChangesLink.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.undoChangesLink.Properties.Appearance.Options.UseBackColor = true;
            this.undoChangesLink.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.undoChangesLink.Size = new System.Drawing.Size(76, 18);
            this.undoChangesLink.StyleController = this.layoutControl;
            this.undoChangesLink.TabIndex = 16;
            this.undoChangesLink.OpenLink += new DevExpress.XtraEditors.Controls.OpenLinkEventHandler(this.undoChangesLink_OpenLink);
            // 
            // supportedDepositsLabel
            // 
            this.supportedDepositsLabel.Appearance.ImageIndex = 1;
            this.supportedDepositsLabel.Appearance.ImageList = this.imageCollection;
            this.supportedDepositsLabel.Appearance.Options.UseImageIndex = true;
            this.supportedDepositsLabel.Appearance.Options.UseImageList = true;
            this.supportedDepositsLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.supportedDepositsLabel.ImageAlignToText = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            this.supportedDepositsLabel.Location = new System.Drawing.Point(6, 51);
            this.supportedDepositsLabel.Name = "supportedDepositsLabel";
            this.supportedDepositsLabel.Size = new System.Drawing.Size(182, 20);
            this.supportedDepositsLabel.StyleController = this.layoutControl;
            this.supportedDepositsLabel.TabIndex = 1;
            this.supportedDepositsLabel.Text = "Deposits are supported";
            this.supportedDepositsLabel.Visible = false;
            // 
            // imageCollection
            // 
            this.imageCollection.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("imageCollection.ImageStream")));
            this.imageCollection.Images.SetKeyName(0, "01_decline.png");
            this.imageCollection.Images.SetKeyName(1, "02_ok.png");
            // 
            // emailTemplatesLabel
            // 
            this.emailTemplatesLabel.Appearance.Options.UseTextOptions = true;
            this.emailTemplatesLabel.Appearance.TextOptions.Trimming = DevExpress.Utils.Trimming.EllipsisCharacter;
            this.emailTemplatesLabel.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            this.emailTemplatesLabel.AutoEllipsis = true;
            this.emailTemplatesLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.emailTemplatesLabel.Location = new System.Drawing.Point(404, 84);
            this.emailTemplatesLabel.Name = "emailTemplatesLabel";
            this.emailTemplatesLabel.Size = new System.Drawing.Size(391, 13);
            this.emailTemplatesLabel.StyleController = this.layoutControl;
            this.emailTemplatesLabel.TabIndex = 8;
            this.emailTemplatesLabel.Text = "Email templates:";
            // 
            // unsupportedDepositsLabel
            // 
            this.unsupportedDepositsLabel.Appearance.ImageIndex = 0;
            this.unsupportedDepositsLabel.Appearance.ImageList = this.imageCollection;
            this.unsupportedDepositsLabel.Appearance.Options.UseImageIndex = true;
            this.unsupportedDepositsLabel.Appearance.Options.UseImageList = true;
            this.unsupportedDepositsLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.unsupportedDepositsLabel.ImageAlignToText = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            this.unsupportedDepositsLabel.Location = new System.Drawing.Point(6, 75);
            this.unsupportedDepositsLabel.Name = "unsupportedDepositsLabel";
            this.unsupportedDepositsLabel.Size = new System.Drawing.Size(182, 20);
            this.unsupportedDepositsLabel.StyleController = this.layoutControl;
            this.unsupportedDepositsLabel.TabIndex = 2;
            this.unsupportedDepositsLabel.Text = "Deposits are not supported";
            // 
            // facesTreeList
            // 
            this.facesTreeList.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.faceTreeListColumn});
            this.facesTreeList.DataSource = null;
            this.facesTreeList.Location = new System.Drawing.Point(5, 226);
            this.facesTreeList.Name = "facesTreeList";
            this.facesTreeList.BeginUnboundLoad();
            this.facesTreeList.AppendNode(new object[] {
            "Default"}, -1);
            this.facesTreeList.EndUnboundLoad();
            this.facesTreeList.OptionsBehavior.AutoChangeParent = false;
            this.facesTreeList.OptionsBehavior.Editable = false;
            this.facesTreeList.OptionsBehavior.ResizeNodes = false;
            this.facesTreeList.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.facesTreeList.OptionsView.CheckBoxStyle = DevExpress.XtraTreeList.DefaultNodeCheckBoxStyle.Check;
            this.facesTreeList.OptionsView.ShowColumns = false;
            this.facesTreeList.OptionsView.ShowHorzLines = false;
            this.facesTreeList.OptionsView.ShowIndentAsRowStyle = true;
            this.facesTreeList.OptionsView.ShowIndicator = false;
            this.facesTreeList.OptionsView.ShowRoot = false;
            this.facesTreeList.OptionsView.ShowVertLines = false;
            this.facesTreeList.ShowButtonMode = DevExpress.XtraTreeList.ShowButtonModeEnum.ShowOnlyInEditor;
            this.facesTreeList.Size = new System.Drawing.Size(134, 270);
            this.facesTreeList.TabIndex = 13;
            this.facesTreeList.ToolTipController = this.toolTipController;
            this.facesTreeList.AfterCheckNode += new DevExpress.XtraTreeList.NodeEventHandler(this.facesTreeList_AfterCheckNode);
            this.facesTreeList.NodeCellStyle += new DevExpress.XtraTreeList.GetCustomNodeCellStyleEventHandler(this.facesTreeList_NodeCellStyle);
            this.facesTreeList.FocusedNodeChanged += new DevExpress.XtraTreeList.FocusedNodeChangedEventHandler(this.facesTreeList_FocusedNodeChanged);
            this.facesTreeList.BeforeCheckNode += new DevExpress.XtraTreeList.CheckNodeEventHandler(this.facesTreeList_BeforeCheckNode);
            this.facesTreeList.CustomDrawNodeCheckBox += new DevExpress.XtraTreeList.CustomDrawNodeCheckBoxEventHandler(this.facesTreeList_CustomDrawNodeCheckBox);
            // 
            // faceTreeListColumn
            // 
            this.faceTreeListColumn.Caption = "faceTreeListColumn";
            this.faceTreeListColumn.FieldName = "faceTreeListColumn";
            this.faceTreeListColumn.MinWidth = 32;
            this.faceTreeListColumn.Name = "faceTreeListColumn";
            this.faceTreeListColumn.Visible = true;
            this.faceTreeListColumn.VisibleIndex = 0;
            this.faceTreeListColumn.Width = 109;
            // 
            // toolTipController
            // 
            this.toolTipController.GetActiveObjectInfo += new DevExpress.Utils.ToolTipControllerGetActiveObjectInfoEventHandler(this.toolTipController_GetActiveObjectInfo);
            // 
            // supportedWithdrawalsLabel
            // 
            this.supportedWithdrawalsLabel.Appearance.ImageIndex = 1;
            this.supportedWithdrawalsLabel.Appearance.ImageList = this.imageCollection;
            this.supportedWithdrawalsLabel.Appearance.Options.UseImageIndex = true;
            this.supportedWithdrawalsLabel.Appearance.Options.UseImageList = true;
            this.supportedWithdrawalsLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.supportedWithdrawalsLabel.ImageAlignToText = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            this.supportedWithdrawalsLabel.Location = new System.Drawing.Point(6, 99);
            this.supportedWithdrawalsLabel.Name = "supportedWithdrawalsLabel";
            this.supportedWithdrawalsLabel.Size = new System.Drawing.Size(182, 20);
            this.supportedWithdrawalsLabel.StyleController = this.layoutControl;
            this.supportedWithdrawalsLabel.TabIndex = 3;
            this.supportedWithdrawalsLabel.Text = "Withdrawals are supported";
            this.supportedWithdrawalsLabel.Visible = false;
            // 
            // enabledCheckBox
            // 
            this.enabledCheckBox.Location = new System.Drawing.Point(10, 28);
            this.enabledCheckBox.Name = "enabledCheckBox";
            this.enabledCheckBox.Properties.Caption = "Enabled on server";
            this.enabledCheckBox.Size = new System.Drawing.Size(178, 19);
            this.enabledCheckBox.StyleController = this.layoutControl;
            this.enabledCheckBox.TabIndex = 0;
            // 
            // unsupportedWithdrawalsLabel
            // 
            this.unsupportedWithdrawalsLabel.Appearance.ImageIndex = 0;
            this.unsupportedWithdrawalsLabel.Appearance.ImageList = this.imageCollection;
            this.unsupportedWithdrawalsLabel.Appearance.Options.UseImageIndex = true;
            this.unsupportedWithdrawalsLabel.Appearance.Options.UseImageList = true;
            this.unsupportedWithdrawalsLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.unsupportedWithdrawalsLabel.ImageAlignToText = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            this.unsupportedWithdrawalsLabel.Location = new System.Drawing.Point(6, 123);
            this.unsupportedWithdrawalsLabel.Name = "unsupportedWithdrawalsLabel";
            this.unsupportedWithdrawalsLabel.Size = new System.Drawing.Size(182, 20);
            this.unsupportedWithdrawalsLabel.StyleController = this.layoutControl;
            this.unsupportedWithdrawalsLabel.TabIndex = 4;
            this.unsupportedWithdrawalsLabel.Text = "Withdrawals are not supported";
            this.unsupportedWithdrawalsLabel.Visible = false;
            // 
            // layoutControlGroup
            // 
            this.layoutControlGroup.CustomizationFormText = "layoutControlGroup";
            this.layoutControlGroup.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup.GroupBordersVisible = false;
            this.layoutControlGroup.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.facesLayoutControlGroup,
            this.generalLayoutControlGroup,
            this.otherLayoutControlGroup,
            this.currenciesLayoutControlGroup,
            this.settingsLayoutControlGroup});
            this.layoutControlGroup.Name = "layoutControlGroup";
            this.layoutControlGroup.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlGroup.Size = new System.Drawing.Size(805, 501);
            this.layoutControlGroup.TextVisible = false;
            // 
            // facesLayoutControlGroup
            // 
            this.facesLayoutControlGroup.CustomizationFormText = "Faces";
            this.facesLayoutControlGroup.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.facesLayoutControlItem});
            this.facesLayoutControlGroup.Location = new System.Drawing.Point(0, 203);
            this.facesLayoutControlGroup.Name = "facesLayoutControlGroup";
            this.facesLayoutControlGroup.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.facesLayoutControlGroup.Size = new System.Drawing.Size(144, 298);
            this.facesLayoutControlGroup.Text = "Faces";
            // 
            // facesLayoutControlItem
            // 
            this.facesLayoutControlItem.Control = this.facesTreeList;
            this.facesLayoutControlItem.CustomizationFormText = "facesLayoutControlItem";
            this.facesLayoutControlItem.Location = new System.Drawing.Point(0, 0);
            this.facesLayoutControlItem.MaxSize = new System.Drawing.Size(138, 0);
            this.facesLayoutControlItem.MinSize = new System.Drawing.Size(138, 24);
            this.facesLayoutControlItem.Name = "facesLayoutControlItem";
            this.facesLayoutControlItem.Size = new System.Drawing.Size(138, 274);
            this.facesLayoutControlItem.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.facesLayoutControlItem.TextSize = new System.Drawing.Size(0, 0);
            this.facesLayoutControlItem.TextVisible = false;
            // 
            // generalLayoutControlGroup
            // 
            this.generalLayoutControlGroup.CustomizationFormText = "General";
            this.generalLayoutControlGroup.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.enabledLayoutControlItem,
            this.emptySpaceItem1,
            this.supportedDepositsLayoutControlItem,
            this.unsupportedDepositsLayoutControlItem,
            this.supportedWithdrawalsLayoutControlItem,
            this.unsupportedWithdrawalsLayoutControlItem});
            this.generalLayoutControlGroup.Location = new System.Drawing.Point(0, 0);
            this.generalLayoutControlGroup.Name = "generalLayoutControlGroup";
            this.generalLayoutControlGroup.Padding = new DevExpress.XtraLayout.Utils.Padding(1, 5, 5, 5);
            this.generalLayoutControlGroup.Size = new System.Drawing.Size(198, 203);
            this.generalLayoutControlGroup.Text = "General";
            // 
            // enabledLayoutControlItem
            // 
            this.enabledLayoutControlItem.Control = this.enabledCheckBox;
            this.enabledLayoutControlItem.CustomizationFormText = "enabledLayoutControlItem";
            this.enabledLayoutControlItem.Location = new System.Drawing.Point(0, 0);
            this.enabledLayoutControlItem.Name = "enabledLayoutControlItem";
            this.enabledLayoutControlItem.Padding = new DevExpress.XtraLayout.Utils.Padding(6, 2, 2, 2);
            this.enabledLayoutControlItem.Size = new System.Drawing.Size(186, 23);
            this.enabledLayoutControlItem.TextSize = new System.Drawing.Size(0, 0);
            this.enabledLayoutControlItem.TextVisible = false;
            // 
            // emptySpaceItem1
            // 
            this.emptySpaceItem1.AllowHotTrack = false;
            this.emptySpaceItem1.CustomizationFormText = "emptySpaceItem1";
            this.emptySpaceItem1.Location = new System.Drawing.Point(0, 119);
            this.emptySpaceItem1.Name = "emptySpaceItem1";
            this.emptySpaceItem1.Size = new System.Drawing.Size(186, 50);
            this.emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
            // 
            // supportedDepositsLayoutControlItem
            // 
            this.supportedDepositsLayoutControlItem.Control = this.supportedDepositsLabel;
            this.supportedDepositsLayoutControlItem.CustomizationFormText = "supportedDepositsLayoutControlItem";
            this.supportedDepositsLayoutControlItem.Location = new System.Drawing.Point(0, 23);
            this.supportedDepositsLayoutControlItem.Name = "supportedDepositsLayoutControlItem";
            this.supportedDepositsLayoutControlItem.Size = new System.Drawing.Size(186, 24);
            this.supportedDepositsLayoutControlItem.TextSize = new System.Drawing.Size(0, 0);
            this.supportedDepositsLayoutControlItem.TextVisible = false;
            this.supportedDepositsLayoutControlItem.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.OnlyInCustomization;
            // 
            // unsupportedDepositsLayoutControlItem
            // 
            this.unsupportedDepositsLayoutControlItem.Control = this.unsupportedDepositsLabel;
            this.unsupportedDepositsLayoutControlItem.CustomizationFormText = "unsupportedDepositsLayoutControlItem";
            this.unsupportedDepositsLayoutControlItem.Location = new System.Drawing.Point(0, 47);
            this.unsupportedDepositsLayoutControlItem.Name = "unsupportedDepositsLayoutControlItem";
            this.unsupportedDepositsLayoutControlItem.Size = new System.Drawing.Size(186, 24);
            this.unsupportedDepositsLayoutControlItem.TextSize = new System.Drawing.Size(0, 0);
            this.unsupportedDepositsLayoutControlItem.TextVisible = false;
            this.unsupportedDepositsLayoutControlItem.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.OnlyInCustomization;
            // 
            // supportedWithdrawalsLayoutControlItem
            // 
            this.supportedWithdrawalsLayoutControlItem.Control = this.supportedWithdrawalsLabel;
            this.supportedWithdrawalsLayoutControlItem.CustomizationFormText = "supportedWithdrawalsLayoutControlItem";
            this.supportedWithdrawalsLayoutControlItem.Location = new System.Drawing.Point(0, 71);
            this.supportedWithdrawalsLayoutControlItem.Name = "supportedWithdrawalsLayoutControlItem";
            this.supportedWithdrawalsLayoutControlItem.Size = new System.Drawing.Size(186, 24);
            this.supportedWithdrawalsLayoutControlItem.TextSize = new System.Drawing.Size(0, 0);
            this.supportedWithdrawalsLayoutControlItem.TextVisible = false;
            this.supportedWithdrawalsLayoutControlItem.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.OnlyInCustomization;
            // 
            // unsupportedWithdrawalsLayoutControlItem
            // 
            this.unsupportedWithdrawalsLayoutControlItem.Control = this.unsupportedWithdrawalsLabel;
            this.unsupportedWithdrawalsLayoutControlItem.CustomizationFormText = "unsupportedWithdrawalsLayoutControlItem";
            this.unsupportedWithdrawalsLayoutControlItem.Location = new System.Drawing.Point(0, 95);
            this.unsupportedWithdrawalsLayoutControlItem.Name = "unsupportedWithdrawalsLayoutControlItem";
            this.unsupportedWithdrawalsLayoutControlItem.Size = new System.Drawing.Size(186, 24);
            this.unsupportedWithdrawalsLayoutControlItem.TextSize = new System.Drawing.Size(0, 0);
            this.unsupportedWithdrawalsLayoutControlItem.TextVisible = false;
            this.unsupportedWithdrawalsLayoutControlItem.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.OnlyInCustomization;
            // 
            // otherLayoutControlGroup
            // 
            this.otherLayoutControlGroup.CustomizationFormText = "Other";
            this.otherLayoutControlGroup.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.emptySpaceItem4,
            this.emailTemplatesLayoutControlItem,
            this.playerDepositApprovedTemplateLayoutControlItem,
            this.playerDepositFailedTemplateLayoutControlItem,
            this.agentDepositApprovedTemplateLayoutControlItem,
            this.agentDepositFailedTemplateLayoutControlItem,
            this.layoutControlItem1});
            this.otherLayoutControlGroup.Location = new System.Drawing.Point(394, 0);
            this.otherLayoutControlGroup.Name = "otherLayoutControlGroup";
            this.otherLayoutControlGroup.Padding = new DevExpress.XtraLayout.Utils.Padding(5, 5, 5, 5);
            this.otherLayoutControlGroup.Size = new System.Drawing.Size(411, 203);
            this.otherLayoutControlGroup.Text = "Other";
            // 
            // emptySpaceItem4
            // 
            this.emptySpaceItem4.AllowHotTrack = false;
            this.emptySpaceItem4.CustomizationFormText = "emptySpaceItem4";
            this.emptySpaceItem4.Location = new System.Drawing.Point(0, 73);
            this.emptySpaceItem4.MaxSize = new System.Drawing.Size(10, 0);
            this.emptySpaceItem4.MinSize = new System.Drawing.Size(10, 10);
            this.emptySpaceItem4.Name = "emptySpaceItem4";
            this.emptySpaceItem4.Size = new System.Drawing.Size(10, 96);
            this.emptySpaceItem4.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.emptySpaceItem4.TextSize = new System.Drawing.Size(0, 0);
            // 
            // emailTemplatesLayoutControlItem
            // 
            this.emailTemplatesLayoutControlItem.Control = this.emailTemplatesLabel;
            this.emailTemplatesLayoutControlItem.CustomizationFormText = "emailTemplatesLayoutControlItem";
            this.emailTemplatesLayoutControlItem.Location = new System.Drawing.Point(0, 56);
            this.emailTemplatesLayoutControlItem.MaxSize = new System.Drawing.Size(0, 17);
            this.emailTemplatesLayoutControlItem.MinSize = new System.Drawing.Size(14, 17);
            this.emailTemplatesLayoutControlItem.Name = "emailTemplatesLayoutControlItem";
            this.emailTemplatesLayoutControlItem.Size = new System.Drawing.Size(395, 17);
            this.emailTemplatesLayoutControlItem.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.emailTemplatesLayoutControlItem.TextSize = new System.Drawing.Size(0, 0);
            this.emailTemplatesLayoutControlItem.TextVisible = false;
            this.emailTemplatesLayoutControlItem.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.OnlyInCustomization;
            // 
            // playerDepositApprovedTemplateLayoutControlItem
            // 
            this.playerDepositApprovedTemplateLayoutControlItem.Control = this.playerDepositApprovedEmailTemplatesControl;
            this.playerDepositApprovedTemplateLayoutControlItem.CustomizationFormText = "Player deposit approved:";
            this.playerDepositApprovedTemplateLayoutControlItem.Location = new System.Drawing.Point(10, 73);
            this.playerDepositApprovedTemplateLayoutControlItem.Name = "playerDepositApprovedTemplateLayoutControlItem";
            this.playerDepositApprovedTemplateLayoutControlItem.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.playerDepositApprovedTemplateLayoutControlItem.Size = new System.Drawing.Size(385, 24);
            this.playerDepositApprovedTemplateLayoutControlItem.Text = "Player deposit approved:";
            this.playerDepositApprovedTemplateLayoutControlItem.TextSize = new System.Drawing.Size(121, 13);
            this.playerDepositApprovedTemplateLayoutControlItem.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.OnlyInCustomization;
            // 
            // playerDepositFailedTemplateLayoutControlItem
            // 
            this.playerDepositFailedTemplateLayoutControlItem.Control = this.playerDepositFailedEmailTemplatesControl;
            this.playerDepositFailedTemplateLayoutControlItem.CustomizationFormText = "layoutControlItem1";
            this.playerDepositFailedTemplateLayoutControlItem.Location = new System.Drawing.Point(10, 97);
            this.playerDepositFailedTemplateLayoutControlItem.Name = "playerDepositFailedTemplateLayoutControlItem";
            this.playerDepositFailedTemplateLayoutControlItem.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.playerDepositFailedTemplateLayoutControlItem.Size = new System.Drawing.Size(385, 24);
            this.playerDepositFailedTemplateLayoutControlItem.Text = "Player deposit failed:";
            this.playerDepositFailedTemplateLayoutControlItem.TextSize = new System.Drawing.Size(121, 13);
            this.playerDepositFailedTemplateLayoutControlItem.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.OnlyInCustomization;
            // 
            // agentDepositApprovedTemplateLayoutControlItem
            // 
            this.agentDepositApprovedTemplateLayoutControlItem.Control = this.agentDepositApprovedEmailTemplatesControl;
            this.agentDepositApprovedTemplateLayoutControlItem.CustomizationFormText = "layoutControlItem1";
            this.agentDepositApprovedTemplateLayoutControlItem.Location = new System.Drawing.Point(10, 121);
            this.agentDepositApprovedTemplateLayoutControlItem.Name = "agentDepositApprovedTemplateLayoutControlItem";
            this.agentDepositApprovedTemplateLayoutControlItem.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.agentDepositApprovedTemplateLayoutControlItem.Size = new System.Drawing.Size(385, 24);
            this.agentDepositApprovedTemplateLayoutControlItem.Text = "Agent deposit approved:";
            this.agentDepositApprovedTemplateLayoutControlItem.TextSize = new System.Drawing.Size(121, 13);
            this.agentDepositApprovedTemplateLayoutControlItem.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.OnlyInCustomization;
            // 
            // agentDepositFailedTemplateLayoutControlItem
            // 
            this.agentDepositFailedTemplateLayoutControlItem.Control = this.agentDepositFailedEmailTemplatesControl;
            this.agentDepositFailedTemplateLayoutControlItem.CustomizationFormText = "Agent deposit failed:";
            this.agentDepositFailedTemplateLayoutControlItem.Location = new System.Drawing.Point(10, 145);
            this.agentDepositFailedTemplateLayoutControlItem.Name = "agentDepositFailedTemplateLayoutControlItem";
            this.agentDepositFailedTemplateLayoutControlItem.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.agentDepositFailedTemplateLayoutControlItem.Size = new System.Drawing.Size(385, 24);
            this.agentDepositFailedTemplateLayoutControlItem.Text = "Agent deposit failed:";
            this.agentDepositFailedTemplateLayoutControlItem.TextSize = new System.Drawing.Size(121, 13);
            this.agentDepositFailedTemplateLayoutControlItem.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.OnlyInCustomization;
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.layoutControl1;
            this.layoutControlItem1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(395, 56);
            this.layoutControlItem1.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem1.TextVisible = false;
            // 
            // currenciesLayoutControlGroup
            // 
            this.currenciesLayoutControlGroup.CustomizationFormText = "Available Currencies";
            this.currenciesLayoutControlGroup.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.currenciesLayoutControlItem});
            this.currenciesLayoutControlGroup.Location = new System.Drawing.Point(198, 0);
            this.currenciesLayoutControlGroup.Name = "currenciesLayoutControlGroup";
            this.currenciesLayoutControlGroup.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.currenciesLayoutControlGroup.Size = new System.Drawing.Size(196, 203);
            this.currenciesLayoutControlGroup.Text = "Available Currencies";
            // 
            // currenciesLayoutControlItem
            // 
            this.currenciesLayoutControlItem.Control = this.currenciesTreeList;
            this.currenciesLayoutControlItem.CustomizationFormText = "currenciesLayoutControlItem";
            this.currenciesLayoutControlItem.Location = new System.Drawing.Point(0, 0);
            this.currenciesLayoutControlItem.MaxSize = new System.Drawing.Size(0, 179);
            this.currenciesLayoutControlItem.MinSize = new System.Drawing.Size(104, 179);
            this.currenciesLayoutControlItem.Name = "currenciesLayoutControlItem";
            this.currenciesLayoutControlItem.Size = new System.Drawing.Size(190, 179);
            this.currenciesLayoutControlItem.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.currenciesLayoutControlItem.TextSize = new System.Drawing.Size(0, 0);
            this.currenciesLayoutControlItem.TextVisible = false;
            // 
            // settingsLayoutControlGroup
            // 
            this.settingsLayoutControlGroup.CustomizationFormText = "Settings";
            this.settingsLayoutControlGroup.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.settingsLayoutControlItem,
            this.undoChangesLayoutControlItem,
            this.resetToDefaultLayoutControlItem,
            this.emptySpaceItem5});
            this.settingsLayoutControlGroup.Location = new System.Drawing.Point(144, 203);
            this.settingsLayoutControlGroup.Name = "settingsLayoutControlGroup";
            this.settingsLayoutControlGroup.Padding = new DevExpress.XtraLayout.Utils.Padding(5, 5, 5, 5);
            this.settingsLayoutControlGroup.Size = new System.Drawing.Size(661, 298);
            this.settingsLayoutControlGroup.Text = "Settings";
            // 
            // settingsLayoutControlItem
            // 
            this.settingsLayoutControlItem.Control = this.settingsLayoutControl;
            this.settingsLayoutControlItem.CustomizationFormText = "settingsLayoutControlItem";
            this.settingsLayoutControlItem.Location = new System.Drawing.Point(0, 0);
            this.settingsLayoutControlItem.Name = "settingsLayoutControlItem";
            this.settingsLayoutControlItem.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.settingsLayoutControlItem.Size = new System.Drawing.Size(645, 242);
            this.settingsLayoutControlItem.TextSize = new System.Drawing.Size(0, 0);
            this.settingsLayoutControlItem.TextVisible = false;
            // 
            // undoChangesLayoutControlItem
            // 
            this.undoChangesLayoutControlItem.Control = this.undoChangesLink;
            this.undoChangesLayoutControlItem.CustomizationFormText = "undoChangesLayoutControlItem";
            this.undoChangesLayoutControlItem.Location = new System.Drawing.Point(565, 242);
            this.undoChangesLayoutControlItem.MaxSize = new System.Drawing.Size(80, 22);
            this.undoChangesLayoutControlItem.MinSize = new System.Drawing.Size(80, 22);
            this.undoChangesLayoutControlItem.Name = "undoChangesLayoutControlItem";
            this.undoChangesLayoutControlItem.Size = new System.Drawing.Size(80, 22);
            this.undoChangesLayoutControlItem.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.undoChangesLayoutControlItem.TextSize = new System.Drawing.Size(0, 0);
            this.undoChangesLayoutControlItem.TextVisible = false;
            // 
            // resetToDefaultLayoutControlItem
            // 
            this.resetToDefaultLayoutControlItem.Control = this.resetToDefaultLink;
            this.resetToDefaultLayoutControlItem.CustomizationFormText = "resetToDefaultLayoutControlItem";
            this.resetToDefaultLayoutControlItem.Location = new System.Drawing.Point(469, 242);
            this.resetToDefaultLayoutControlItem.MaxSize = new System.Drawing.Size(96, 22);
            this.resetToDefaultLayoutControlItem.MinSize = new System.Drawing.Size(96, 22);
            this.resetToDefaultLayoutControlItem.Name = "resetToDefaultLayoutControlItem";
            this.resetToDefaultLayoutControlItem.Size = new System.Drawing.Size(96, 22);
            this.resetToDefaultLayoutControlItem.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.resetToDefaultLayoutControlItem.TextSize = new System.Drawing.Size(0, 0);
            this.resetToDefaultLayoutControlItem.TextVisible = false;
            // 
            // emptySpaceItem5
            // 
            this.emptySpaceItem5.AllowHotTrack = false;
            this.emptySpaceItem5.CustomizationFormText = "emptySpaceItem5";
            this.emptySpaceItem5.Location = new System.Drawing.Point(0, 242);
            this.emptySpaceItem5.Name = "emptySpaceItem5";
            this.emptySpaceItem5.Size = new System.Drawing.Size(469, 22);
            this.emptySpaceItem5.TextSize = new System.Drawing.Size(0, 0);
            // 
            // saveButton
            // 
            this.saveButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.saveButton.Location = new System.Drawing.Point(658, 528);
            this.saveButton.Name = "saveButton";
            this.saveButton.Size = new System.Drawing.Size(75, 23);
            this.saveButton.TabIndex = 2;
            this.saveButton.Text = "Save";
            this.saveButton.Click += new System.EventHandler(this.saveButton_Click);
            // 
            // closeButton
            // 
            this.closeButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.closeButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.closeButton.Location = new System.Drawing.Point(739, 528);
            this.closeButton.Name = "closeButton";
            this.closeButton.Size = new System.Drawing.Size(75, 23);
            this.closeButton.TabIndex = 3;
            this.closeButton.Text = "Cancel";
            this.closeButton.Click += new System.EventHandler(this.cancelButton_Click);
            // 
            // commentLabel
            // 
            this.commentLabel.AllowHtmlString = true;
            this.commentLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.commentLabel.Appearance.Options.UseTextOptions = true;
            this.commentLabel.Appearance.TextOptions.Trimming = DevExpress.Utils.Trimming.EllipsisCharacter;
            this.commentLabel.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            this.commentLabel.AutoEllipsis = true;
            this.commentLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            this.commentLabel.Location = new System.Drawing.Point(12, 514);
            this.commentLabel.Name = "commentLabel";
            this.commentLabel.Size = new System.Drawing.Size(640, 50);
            this.commentLabel.TabIndex = 1;
            this.commentLabel.Text = "Face specific settings which override default settings are highlighted in <color=" +
    "#316AC4>blue</color>";
            // 
            // PaymentSystemSettingsForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.closeButton;
            this.ClientSize = new System.Drawing.Size(828, 563);
            this.Controls.Add(this.commentLabel);
            this.Controls.Add(this.layoutControl);
            this.Controls.Add(this.closeButton);
            this.Controls.Add(this.saveButton);
            this.MinimumSize = new System.Drawing.Size(450, 400);
            this.Name = "PaymentSystemSettingsForm";
            this.ShowIcon = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
            this.Text = "Edit PaymentSystem Settings";
            ((System.ComponentModel.ISupportInitialize)(this.billingDescriptorTextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.settingsLayoutControl)).EndInit();
            this.settingsLayoutControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.merchantIDEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.billingDescriptorLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.merchantIDLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl)).EndInit();
            this.layoutControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl3)).EndInit();
            this.layoutControl3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureEdit1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.activeCountTextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.maximumCheckEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.forbidDuplicatedCheckEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureEdit2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl2)).EndInit();
            this.layoutControl2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.viewFeesLink.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.viewDepositLimitsLink.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.viewFeesLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.viewDepositLimitsLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.limitsLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.currenciesTreeList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.resetToDefaultLink.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.undoChangesLink.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageCollection)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.facesTreeList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.enabledCheckBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.facesLayoutControlGroup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.facesLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.generalLayoutControlGroup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.enabledLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.supportedDepositsLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.unsupportedDepositsLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.supportedWithdrawalsLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.unsupportedWithdrawalsLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.otherLayoutControlGroup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emailTemplatesLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.playerDepositApprovedTemplateLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.playerDepositFailedTemplateLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.agentDepositApprovedTemplateLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.agentDepositFailedTemplateLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.currenciesLayoutControlGroup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.currenciesLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.settingsLayoutControlGroup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.settingsLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.undoChangesLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.resetToDefaultLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dxValidationProvider)).EndInit();
            this.ResumeLayout(false);

        }

        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraEditors.SimpleButton saveButton;
        private DevExpress.XtraEditors.SimpleButton closeButton;
        private DevExpress.XtraLayout.LayoutControl layoutControl;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup;
        private DevExpress.XtraEditors.CheckEdit enabledCheckBox;
        private DevExpress.XtraLayout.LayoutControlItem enabledLayoutControlItem;
        private DevExpress.XtraLayout.LayoutControlGroup facesLayoutControlGroup;
        private DevExpress.XtraLayout.LayoutControlGroup generalLayoutControlGroup;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
        private DevExpress.XtraLayout.LayoutControlGroup otherLayoutControlGroup;
        private DevExpress.XtraLayout.LayoutControlGroup currenciesLayoutControlGroup;
        private DevExpress.XtraEditors.LabelControl emailTemplatesLabel;
        private DevExpress.XtraLayout.LayoutControlItem emailTemplatesLayoutControlItem;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem4;
        private DevExpress.XtraTreeList.TreeList facesTreeList;
        private DevExpress.XtraTreeList.Columns.TreeListColumn faceTreeListColumn;
        private DevExpress.XtraLayout.LayoutControlItem facesLayoutControlItem;
        private DevExpress.XtraEditors.LabelControl supportedDepositsLabel;
        private DevExpress.XtraEditors.LabelControl unsupportedDepositsLabel;
        private DevExpress.XtraEditors.LabelControl supportedWithdrawalsLabel;
        private DevExpress.XtraEditors.LabelControl unsupportedWithdrawalsLabel;
        private DevExpress.XtraLayout.LayoutControlItem supportedDepositsLayoutControlItem;
        private DevExpress.XtraLayout.LayoutControlItem unsupportedDepositsLayoutControlItem;
        private DevExpress.XtraLayout.LayoutControlItem supportedWithdrawalsLayoutControlItem;
        private DevExpress.XtraLayout.LayoutControlItem unsupportedWithdrawalsLayoutControlItem;
        private DevExpress.Utils.ImageCollection imageCollection;
        private DevExpress.XtraLayout.LayoutControlGroup settingsLayoutControlGroup;
        private DevExpress.XtraLayout.LayoutControlItem settingsLayoutControlItem;
        private DevExpress.XtraEditors.HyperLinkEdit resetToDefaultLink;
        private DevExpress.XtraEditors.HyperLinkEdit undoChangesLink;
        private DevExpress.XtraLayout.LayoutControlItem undoChangesLayoutControlItem;
        private DevExpress.XtraLayout.LayoutControlItem resetToDefaultLayoutControlItem;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem5;
        private DevExpress.XtraEditors.LabelControl commentLabel;
        private DevExpress.Utils.ToolTipController toolTipController;
        private DevExpress.XtraEditors.DXErrorProvider.DXValidationProvider dxValidationProvider;
        private DevExpress.XtraTreeList.TreeList currenciesTreeList;
        private DevExpress.XtraLayout.LayoutControlItem currenciesLayoutControlItem;
        private DevExpress.XtraTreeList.Columns.TreeListColumn currencyTreeListColumn;
        private Com.Torsatra.ServiceManager.Reports.Common.GUI.ComboBoxViewControl playerDepositApprovedEmailTemplatesControl;
        private DevExpress.XtraLayout.LayoutControlItem playerDepositApprovedTemplateLayoutControlItem;
        private Com.Torsatra.ServiceManager.Reports.Common.GUI.ComboBoxViewControl playerDepositFailedEmailTemplatesControl;
        private DevExpress.XtraLayout.LayoutControlItem playerDepositFailedTemplateLayoutControlItem;
        private Com.Torsatra.ServiceManager.Reports.Common.GUI.ComboBoxViewControl agentDepositFailedEmailTemplatesControl;
        private Com.Torsatra.ServiceManager.Reports.Common.GUI.ComboBoxViewControl agentDepositApprovedEmailTemplatesControl;
        private DevExpress.XtraLayout.LayoutControlItem agentDepositApprovedTemplateLayoutControlItem;
        private DevExpress.XtraLayout.LayoutControlItem agentDepositFailedTemplateLayoutControlItem;
        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup Root;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraLayout.LayoutControl layoutControl3;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup3;
        private DevExpress.XtraLayout.LayoutControl layoutControl2;
        private DevExpress.XtraEditors.HyperLinkEdit viewFeesLink;
        private DevExpress.XtraEditors.HyperLinkEdit viewDepositLimitsLink;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup2;
        private DevExpress.XtraLayout.LayoutControlItem viewFeesLayoutControlItem;
        private DevExpress.XtraLayout.LayoutControlItem viewDepositLimitsLayoutControlItem;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraLayout.LayoutControlItem limitsLayoutControlItem;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.TextEdit activeCountTextEdit;
        private DevExpress.XtraEditors.CheckEdit maximumCheckEdit;
        private DevExpress.XtraEditors.CheckEdit forbidDuplicatedCheckEdit;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem3;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem6;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem7;
        private DevExpress.XtraEditors.PictureEdit pictureEdit1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private DevExpress.XtraEditors.PictureEdit pictureEdit2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem8;
        private DevExpress.XtraEditors.TextEdit billingDescriptorTextEdit;
        private DevExpress.XtraLayout.LayoutControl settingsLayoutControl;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraLayout.LayoutControlItem billingDescriptorLayoutControlItem;
        private DevExpress.XtraEditors.TextEdit merchantIDEdit;
        private DevExpress.XtraLayout.LayoutControlItem merchantIDLayoutControlItem;
    }

#pragma warning restore 1591
}
