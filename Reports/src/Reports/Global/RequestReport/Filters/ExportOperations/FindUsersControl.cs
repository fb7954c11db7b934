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
    internal class FindUsersControl : DevExpress.XtraEditors.XtraUserControl, ILayoutIntegratedControl
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// The popup container editor control
        /// </summary>
        private DevExpress.XtraEditors.PopupContainerEdit popupContainerEdit;

        /// <summary>
        /// The selected objects control
        /// </summary>
        private Common.FindObjects.User.SelectedObjectsControl selectedObjectsControl;

        /// <summary>
        /// Initializes a new instance of the <see cref="FindUsersControl"/> class.
        /// </summary>
        public FindUsersControl()
        {
            // Must run first: the view below wraps the popup editor and the selected objects list,
            // which exist only after this call.
            InitializeComponent();
            // The view is created once per control and exposed for the GUI converter to drive.
            this.FindMultiUsersView = new Common.FindObjects.User.FindMultiUsersView(this.popupContainerEdit, this.selectedObjectsControl);
        }

        /// <summary>
        /// Gets the <see cref="Common.FindObjects.User.FindMultiUsersView"/> control the user object finding controls.
        /// </summary>
        /// <value>
        /// The <see cref="Common.FindObjects.User.FindMultiUsersView"/> control of the user object finding controls.
        /// </value>
        public Common.FindObjects.User.FindMultiUsersView FindMultiUsersView { get; private set; }

        /// <see cref="ILayoutIntegratedControl.ItemCaptionVertAlignment"/>
        public VertAlignment ItemCaptionVertAlignment => VertAlignment.Top;

        /// <see cref="ILayoutIntegratedControl.SetTooltip"/>
        /// <param name="tooltip"> </param>
        public void SetTooltip(string tooltip)
        {
            // The tooltip goes on the popup editor only; the selected objects list below it gets
            // none.
            this.popupContainerEdit.ToolTip = tooltip;
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Releases designer components only on an explicit dispose, never from the finalizer
            // path.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // The base call still runs when there are no designer components.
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
            this.selectedObjectsControl = new Com.Torsatra.ServiceManager.Reports.Reports.Common.FindObjects.User.SelectedObjectsControl();
            ((System.ComponentModel.ISupportInitialize)(this.popupContainerEdit.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // popupContainerEdit
            // 
            this.popupContainerEdit.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.popupContainerEdit.Location = new System.Drawing.Point(0, 0);
            this.popupContainerEdit.Name = "popupContainerEdit";
            this.popupContainerEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.popupContainerEdit.Size = new System.Drawing.Size(150, 20);
            this.popupContainerEdit.TabIndex = 0;
            // 
            // selectedObjectsControl
            // 
            this.selectedObjectsControl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.selectedObjectsControl.Location = new System.Drawing.Point(0, 26);
            this.selectedObjectsControl.Name = "selectedObjectsControl";
            this.selectedObjectsControl.Size = new System.Drawing.Size(150, 74);
            this.selectedObjectsControl.TabIndex = 1;
            // 
            // FindUsersControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.selectedObjectsControl);
            this.Controls.Add(this.popupContainerEdit);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.MinimumSize = new System.Drawing.Size(0, 100);
            this.Name = "FindUsersControl";
            this.Size = new System.Drawing.Size(150, 100);
            ((System.ComponentModel.ISupportInitialize)(this.popupContainerEdit.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
