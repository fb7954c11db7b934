namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.RequestReport.Filters.ExportOperations
{
    using DevExpress.Utils;
    using UIComponents.BaseUIC.LayoutEditorsControl;

    /// <summary>
    /// Multiple user selection control for reports filtering options.
    /// </summary>
    /// <remarks>
    /// <para>
    /// This control uses a <see cref="FindMultiUsersView"/> control to find one or many users by their logins and select them.
    /// Selected results are shown in a <see cref="Common.FindObjects.User.SelectedObjectsControl"/> list control below the object finding controls.
    /// </para>
    /// <para>
    /// This control implements the <see cref="ILayoutIntegratedControl"/> interface in order to be inserted in a dynamically generated editors layout form.
    /// </para>
    /// </remarks>
    internal class FindUsersIncludeSystemControl : DevExpress.XtraEditors.XtraUserControl, ILayoutIntegratedControl
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// The selected objects control
        /// </summary>
        private Common.FindObjects.User.SelectedObjectsControl selectedObjectsControl;

        /// <summary>
        /// The popup container editor control
        /// </summary>
        private DevExpress.XtraEditors.PopupContainerEdit popupContainerEdit;

        /// <summary>
        /// The include
        /// </summary>
        private DevExpress.XtraEditors.CheckEdit includeOperationsMadeByRemoteSystemsCheckEdit;

        /// <summary>
        /// The include
        /// </summary>
        private DevExpress.XtraEditors.CheckEdit includeOperationMadeBySystemCheckEdit;

        /// <summary>
        /// The layout panel
        /// </summary>
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel;

        /// <summary>
        /// Initializes a new instance of the <see cref="FindUsersIncludeSystemControl"/> class.
        /// </summary>
        public FindUsersIncludeSystemControl()
        {
            // Must run first: the view below wraps controls created by this call.
            InitializeComponent();
            this.FindMultiUsersView = new Common.FindObjects.User.FindMultiUsersView(this.popupContainerEdit, this.selectedObjectsControl);
        }

        /// <summary>
        /// Gets the <see cref="Common.FindObjects.User.FindMultiUsersView"/> control the user object finding controls.
        /// </summary>
        /// <value>
        /// The <see cref="Common.FindObjects.User.FindMultiUsersView"/> control of the user object finding controls.
        /// </value>
        public Common.FindObjects.User.FindMultiUsersView FindMultiUsersView { get; private set; }

        /// <summary>
        /// Gets or sets a value indicating whether [include operation made by system].
        /// </summary>
        /// <value>
        ///   <c>true</c> if [include operation made by system]; otherwise, <c>false</c>.
        /// </value>
        public bool IncludeOperationMadeBySystem
        {
            // Backed directly by the check box, so reading it returns whatever the user last
            // ticked.
            get => this.includeOperationMadeBySystemCheckEdit.Checked;
            set => this.includeOperationMadeBySystemCheckEdit.Checked = value;
        }

        /// <summary>
        /// Gets or sets a value indicating whether [include operations made by remote systems].
        /// </summary>
        /// <value>
        ///   <c>true</c> if [include operations made by remote systems]; otherwise, <c>false</c>.
        /// </value>
        public bool IncludeOperationsMadeByRemoteSystems
        {
            get => this.includeOperationsMadeByRemoteSystemsCheckEdit.Checked;
            set => this.includeOperationsMadeByRemoteSystemsCheckEdit.Checked = value;
        }

        /// <summary>
        /// Hides the include operations made by remote systems.
        /// </summary>
        public void HideIncludeOperationsMadeByRemoteSystems()
        {
            // Hiding the check box lets its auto-sized table row collapse, and the control height
            // is cut to match.
            this.includeOperationsMadeByRemoteSystemsCheckEdit.Visible = false;
            // With the designer sizes this is 19, taking the control from 156 to 137.
            int deltaHeight = this.includeOperationsMadeByRemoteSystemsCheckEdit.Height;
            // The minimum size must drop first; otherwise the height change below would be held at
            // the old minimum. Each call shrinks the control again, so it is meant to be called
            // once.
            this.MinimumSize = new System.Drawing.Size(0, this.MinimumSize.Height - deltaHeight);
            this.Height -= deltaHeight;
        }

        /// <see cref="ILayoutIntegratedControl.ItemCaptionVertAlignment"/>
        public VertAlignment ItemCaptionVertAlignment => VertAlignment.Top;

        /// <see cref="ILayoutIntegratedControl.SetTooltip"/>
        /// <param name="tooltip"> </param>
        public void SetTooltip(string tooltip)
        {
            // The tooltip goes on the popup editor only, not on the check boxes or the selected
            // list.
            this.popupContainerEdit.ToolTip = tooltip;
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Releases designer components only on an explicit dispose.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.popupContainerEdit = new DevExpress.XtraEditors.PopupContainerEdit();
            this.includeOperationsMadeByRemoteSystemsCheckEdit = new DevExpress.XtraEditors.CheckEdit();
            this.includeOperationMadeBySystemCheckEdit = new DevExpress.XtraEditors.CheckEdit();
            this.tableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.selectedObjectsControl = new Com.Torsatra.ServiceManager.Reports.Reports.Common.FindObjects.User.SelectedObjectsControl();
            ((System.ComponentModel.ISupportInitialize)(this.popupContainerEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.includeOperationsMadeByRemoteSystemsCheckEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.includeOperationMadeBySystemCheckEdit.Properties)).BeginInit();
            this.tableLayoutPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // popupContainerEdit
            // 
            this.popupContainerEdit.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.popupContainerEdit.Location = new System.Drawing.Point(3, 3);
            this.popupContainerEdit.Name = "popupContainerEdit";
            this.popupContainerEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.popupContainerEdit.Size = new System.Drawing.Size(266, 20);
            this.popupContainerEdit.TabIndex = 2;
            // 
            // includeOperationsMadeByRemoteSystemsCheckEdit
            // 
            this.includeOperationsMadeByRemoteSystemsCheckEdit.Location = new System.Drawing.Point(3, 54);
            this.includeOperationsMadeByRemoteSystemsCheckEdit.Name = "includeOperationsMadeByRemoteSystemsCheckEdit";
            this.includeOperationsMadeByRemoteSystemsCheckEdit.Properties.AutoWidth = true;
            this.includeOperationsMadeByRemoteSystemsCheckEdit.Properties.Caption = "include operations made by Remote systems";
            this.includeOperationsMadeByRemoteSystemsCheckEdit.Size = new System.Drawing.Size(235, 19);
            this.includeOperationsMadeByRemoteSystemsCheckEdit.TabIndex = 5;
            // 
            // includeOperationMadeBySystemCheckEdit
            // 
            this.includeOperationMadeBySystemCheckEdit.Location = new System.Drawing.Point(3, 29);
            this.includeOperationMadeBySystemCheckEdit.Name = "includeOperationMadeBySystemCheckEdit";
            this.includeOperationMadeBySystemCheckEdit.Properties.AutoWidth = true;
            this.includeOperationMadeBySystemCheckEdit.Properties.Caption = "include operations made by System";
            this.includeOperationMadeBySystemCheckEdit.Size = new System.Drawing.Size(191, 19);
            this.includeOperationMadeBySystemCheckEdit.TabIndex = 4;
            // 
            // tableLayoutPanel
            // 
            this.tableLayoutPanel.ColumnCount = 1;
            this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel.Controls.Add(this.popupContainerEdit, 0, 0);
            this.tableLayoutPanel.Controls.Add(this.selectedObjectsControl, 0, 3);
            this.tableLayoutPanel.Controls.Add(this.includeOperationsMadeByRemoteSystemsCheckEdit, 0, 2);
            this.tableLayoutPanel.Controls.Add(this.includeOperationMadeBySystemCheckEdit, 0, 1);
            this.tableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel.Name = "tableLayoutPanel";
            this.tableLayoutPanel.RowCount = 4;
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel.Size = new System.Drawing.Size(272, 156);
            this.tableLayoutPanel.TabIndex = 6;
            // 
            // selectedObjectsControl
            // 
            this.selectedObjectsControl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.selectedObjectsControl.Location = new System.Drawing.Point(3, 79);
            this.selectedObjectsControl.Name = "selectedObjectsControl";
            this.selectedObjectsControl.Size = new System.Drawing.Size(266, 74);
            this.selectedObjectsControl.TabIndex = 3;
            // 
            // FindUsersIncludeSystemControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.MinimumSize = new System.Drawing.Size(0, 156);
            this.Name = "FindUsersIncludeSystemControl";
            this.Size = new System.Drawing.Size(272, 156);
            ((System.ComponentModel.ISupportInitialize)(this.popupContainerEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.includeOperationsMadeByRemoteSystemsCheckEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.includeOperationMadeBySystemCheckEdit.Properties)).EndInit();
            this.tableLayoutPanel.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
