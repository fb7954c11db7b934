/*
 * Shows a drop-down of items keyed by BLBaseGUID next to "View" and "Add" links, laid out in a
 * three-column table where the combo takes the spare width. Callers fill it with SetItems or
 * AddPaymentMeans and read or set the choice through SelectedId. Link clicks and selection changes
 * go to the host through the three Action fields. When the selection moves to a key other than
 * BLBaseGUID.EmptyGuid, the View link is enabled and SelectionChangedAction runs; otherwise View
 * is disabled and nothing is raised.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common.GUI;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Common.Deposits
{
    public class ItemSelectorWithButtonsControl : DevExpress.XtraEditors.XtraUserControl
    {
        public Action ViewAction;
        public Action AddAction;
        public Action SelectionChangedAction;
        /// <summary>
        /// Holds the same dictionary object passed to SetItems, not a copy, so AddPaymentMeans also
        /// changes the caller's dictionary. It stays null until SetItems has been called.
        /// </summary>
        private IDictionary<BLBaseGUID, string> dictionary;

        private IContainer components;
        private ComboBoxEdit bankAccountInfoComboBox;
        private HyperLinkEdit viewHyperLink;
        private HyperLinkEdit addHyperLink;
        private TableLayoutPanel formTableLayoutPanel;

        public ItemSelectorWithButtonsControl()
        {
            InitializeComponent();
        }

        public BLBaseGUID SelectedId
        {
            get
            {
                return ComboHelper.GetSelectedKey<BLBaseGUID>(bankAccountInfoComboBox);
            }

            set
            {
                ComboHelper.SelectItemByKey<BLBaseGUID>(value, bankAccountInfoComboBox);
            }
        }

        /// <summary>
        /// Adds one entry, rebuilds the whole list and selects the new id. A duplicate id makes the
        /// dictionary's Add throw before the list is touched.
        /// </summary>
        public void AddPaymentMeans(BLBaseGUID id, string name)
        {
            dictionary.Add(id, name);
            SetItems(dictionary, id);
        }

        public void SetItems(IDictionary<BLBaseGUID, string> items,
            BLBaseGUID selected = null)
        {
            dictionary = items;

            // Rebuilds the combo with a leading "(none)" entry. With the default null for
            // selected, that entry is what ends up chosen.
            ComboHelper.AddComboDictionaryItemsWithNullItem(dictionary, bankAccountInfoComboBox, "(none)");
            ComboHelper.SelectItemByKey<BLBaseGUID>(selected, bankAccountInfoComboBox);
        }

        public void HideAddButton()
        {
            addHyperLink.Visible = false;
        }

        public void HideViewButton()
        {
            viewHyperLink.Visible = false;
        }

        // Events.
        private void viewHyperLink_MouseClick(object sender, MouseEventArgs e)
        {
            ViewAction?.Invoke();
        }

        private void addHyperLink_MouseClick(object sender, MouseEventArgs e)
        {
            AddAction?.Invoke();
        }

        private void bankAccountInfoComboBox_SelectedValueChanged(object sender,
            EventArgs e)
        {
            // Each selection change, including ones made through SetItems or SelectedId, updates
            // the View link's enabled state. The host callback runs only for a real item.
            bool viewEnabled = !SelectedId.Equals(BLBaseGUID.EmptyGuid);
            viewHyperLink.Enabled = viewEnabled;

            if (viewEnabled)
            {
                SelectionChangedAction?.Invoke();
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
            bankAccountInfoComboBox = new ComboBoxEdit();
            viewHyperLink = new HyperLinkEdit();
            addHyperLink = new HyperLinkEdit();
            formTableLayoutPanel = new TableLayoutPanel();
            ((ISupportInitialize)bankAccountInfoComboBox.Properties).BeginInit();
            ((ISupportInitialize)viewHyperLink.Properties).BeginInit();
            ((ISupportInitialize)addHyperLink.Properties).BeginInit();
            formTableLayoutPanel.SuspendLayout();
            SuspendLayout();
            //
            // bankAccountInfoComboBox
            //
            bankAccountInfoComboBox.Dock = DockStyle.Fill;
            bankAccountInfoComboBox.Location = new Point(0, 0);
            bankAccountInfoComboBox.Margin = new Padding(0);
            bankAccountInfoComboBox.MinimumSize = new Size(0, 20);
            bankAccountInfoComboBox.Name = "bankAccountInfoComboBox";
            bankAccountInfoComboBox.Properties.AllowNullInput = DefaultBoolean.True;
            bankAccountInfoComboBox.Properties.AutoComplete = false;
            bankAccountInfoComboBox.Properties.AutoHeight = false;
            bankAccountInfoComboBox.Properties.Buttons.AddRange(new EditorButton[]
            {
                new EditorButton(ButtonPredefines.Combo)
            });
            bankAccountInfoComboBox.Properties.NullText = "(none)";
            bankAccountInfoComboBox.Properties.TextEditStyle = TextEditStyles.DisableTextEditor;
            bankAccountInfoComboBox.Size = new Size(105, 20);
            bankAccountInfoComboBox.TabIndex = 7;
            bankAccountInfoComboBox.SelectedValueChanged += new EventHandler(bankAccountInfoComboBox_SelectedValueChanged);
            //
            // viewHyperLink
            //
            viewHyperLink.Dock = DockStyle.Fill;
            viewHyperLink.EditValue = "View";
            viewHyperLink.Location = new Point(105, 0);
            viewHyperLink.Margin = new Padding(0);
            viewHyperLink.Name = "viewHyperLink";
            viewHyperLink.Properties.Appearance.BackColor = Color.Transparent;
            viewHyperLink.Properties.Appearance.Options.UseBackColor = true;
            viewHyperLink.Properties.BorderStyle = BorderStyles.NoBorder;
            viewHyperLink.Size = new Size(30, 18);
            viewHyperLink.TabIndex = 8;
            viewHyperLink.MouseClick += new MouseEventHandler(viewHyperLink_MouseClick);
            //
            // addHyperLink
            //
            addHyperLink.Dock = DockStyle.Fill;
            addHyperLink.EditValue = "Add";
            addHyperLink.Location = new Point(135, 0);
            addHyperLink.Margin = new Padding(0);
            addHyperLink.Name = "addHyperLink";
            addHyperLink.Properties.Appearance.BackColor = Color.Transparent;
            addHyperLink.Properties.Appearance.Options.UseBackColor = true;
            addHyperLink.Properties.BorderStyle = BorderStyles.NoBorder;
            addHyperLink.Size = new Size(30, 18);
            addHyperLink.TabIndex = 9;
            addHyperLink.MouseClick += new MouseEventHandler(addHyperLink_MouseClick);
            //
            // formTableLayoutPanel
            //
            formTableLayoutPanel.ColumnCount = 3;
            formTableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            formTableLayoutPanel.ColumnStyles.Add(new ColumnStyle());
            formTableLayoutPanel.ColumnStyles.Add(new ColumnStyle());
            formTableLayoutPanel.Controls.Add(viewHyperLink, 1, 0);
            formTableLayoutPanel.Controls.Add(bankAccountInfoComboBox, 0, 0);
            formTableLayoutPanel.Controls.Add(addHyperLink, 2, 0);
            formTableLayoutPanel.Dock = DockStyle.Fill;
            formTableLayoutPanel.Location = new Point(0, 0);
            formTableLayoutPanel.Margin = new Padding(0);
            formTableLayoutPanel.Name = "formTableLayoutPanel";
            formTableLayoutPanel.RowCount = 1;
            formTableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            formTableLayoutPanel.Size = new Size(165, 20);
            formTableLayoutPanel.TabIndex = 10;
            //
            // ItemSelectorWithButtonsControl
            //
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(formTableLayoutPanel);
            Name = "ItemSelectorWithButtonsControl";
            Size = new Size(165, 20);
            ((ISupportInitialize)bankAccountInfoComboBox.Properties).EndInit();
            ((ISupportInitialize)viewHyperLink.Properties).EndInit();
            ((ISupportInitialize)addHyperLink.Properties).EndInit();
            formTableLayoutPanel.ResumeLayout(false);
            ResumeLayout(false);
        }
    }
}
