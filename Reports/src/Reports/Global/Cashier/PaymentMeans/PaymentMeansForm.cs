/*
 * Shows one payment means from a PaymentMeansBean and lets the user edit its properties.
 * SetGuiConvertersFactory must be called before LoadProperties, because LoadProperties asks the
 * factory for an editor for each visible property. LoadProperties keeps those editors in the
 * converters map. Save copies each editor's value back into its ListItemProperty and validates all
 * the bean's properties. Only when none fails does it invoke bean.OnSave. The constructor gives
 * Close to the bean as OnSaveComplete.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using Com.Torsatra.ServiceManager.BaseUI.Property;
using Com.Torsatra.ServiceManager.Helpers;
using Com.Torsatra.ServiceManager.UIComponents.BaseUIC.LayoutEditorsControl.GUIConverters;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.PaymentMeans
{
    /// <summary>
    /// Shows one payment means: what is known of it and an editor per property, built by the GUI
    /// converters factory; Save checks every property and hands the values to the bean.
    /// </summary>
    internal class PaymentMeansForm : Form
    {
        private readonly PaymentMeansBean bean;
        private readonly Label summary = new Label { Dock = DockStyle.Top, AutoSize = true };
        private readonly TableLayoutPanel editors = new TableLayoutPanel { Dock = DockStyle.Fill, AutoScroll = true, ColumnCount = 2 };
        /// <summary>
        /// DialogResult.None means a click does not set the form's result, so the button alone
        /// never closes the form.
        /// </summary>
        private readonly Button saveButton = new Button { Text = "Save", DialogResult = DialogResult.None };
        /// <summary>
        /// Maps each shown property to its editor so that Save can copy values back; it is emptied
        /// and rebuilt on every LoadProperties.
        /// </summary>
        private readonly Dictionary<ListItemProperty, IGUIConverter> converters = new Dictionary<ListItemProperty, IGUIConverter>();
        private IGUIConvertersFactory factory;

        public PaymentMeansForm(PaymentMeansBean bean)
        {
            this.bean = bean;
            Text = "Payment means";
            Width = 480;
            Height = 420;
            var buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, FlowDirection = FlowDirection.RightToLeft, Height = 36 };
            var closeButton = new Button { Text = "Close" };
            closeButton.Click += (sender, args) => Close();
            saveButton.Click += (sender, args) => Save();
            // LoadProperties sets this again each time it rebuilds the form.
            saveButton.Enabled = !bean.IsReadOnly;
            buttons.Controls.Add(closeButton);
            buttons.Controls.Add(saveButton);
            // Add order matters for docking: WinForms lays out later-added controls first. The
            // buttons and summary therefore claim their edges, and the Fill panel takes the space
            // left.
            Controls.Add(editors);
            Controls.Add(summary);
            Controls.Add(buttons);
            bean.OnSaveComplete = Close;
        }

        public void SetGuiConvertersFactory(IGUIConvertersFactory guiConvertersFactory)
        {
            factory = guiConvertersFactory;
        }

        /// <summary>
        /// Shows again what the bean holds: the summary and an editor per property that is not
        /// hidden.
        /// </summary>
        public void LoadProperties()
        {
            // Empty values are dropped. For example, a bean with no Deposits and no Withdrawals
            // text shows four lines, not six.
            summary.Text = string.Join(Environment.NewLine, new[]
            {
                bean.TypeName, bean.Number, bean.UserName, bean.Status, bean.Deposits, bean.Withdrawals
            }.Where(line => !string.IsNullOrEmpty(line)));
            saveButton.Enabled = !bean.IsReadOnly;
            // Clears the old editors and their map entries, so a reload does not stack a second
            // set or keep stale pairs.
            editors.Controls.Clear();
            converters.Clear();
            foreach (ListItemProperty property in bean.Properties.Where(property => !property.IsHidden))
            {
                // Takes the descriptor of the Date or the Text property of the property object, so
                // the factory builds a date editor or a text editor to match.
                var descriptor = new DescWrapper(TypeDescriptor.GetProperties(property)[property.IsDate ? nameof(ListItemProperty.Date) : nameof(ListItemProperty.Text)]);
                object value = property.IsDate ? (object)property.Date : property.Text;
                // The bean's read-only flag is passed on, so the editors agree with the Save
                // button.
                IGUIConverter converter = factory.CreateConverter(descriptor, null, bean.Server, null, null, bean.IsReadOnly, false, value);
                converter.Value = value;
                converters[property] = converter;
                var label = new Label { Text = property.Label, AutoSize = true, Anchor = AnchorStyles.Left };
                // Adds 12 pixels of top margin to both the label and the editor, setting that row
                // apart from the one above.
                if (property.HasMargin)
                    label.Margin = converter.Control.Margin = new Padding(3, 12, 3, 3);
                converter.Control.Dock = DockStyle.Fill;
                editors.Controls.Add(label);
                editors.Controls.Add(converter.Control);
            }
        }

        /// <summary>
        /// Writes the editors back into the properties and saves them when every one is valid;
        /// otherwise tells the first reason and saves nothing.
        /// </summary>
        internal void Save()
        {
            // Values are written back before validation, because Validate reads the properties
            // themselves. A date editor's value is cast to DateTime?, so it may be null.
            foreach (KeyValuePair<ListItemProperty, IGUIConverter> pair in converters)
            {
                if (pair.Key.IsDate)
                    pair.Key.Date = (DateTime?)pair.Value.Value;
                else
                    pair.Key.Text = (string)pair.Value.Value;
            }
            // Validate returns null for a valid property. Select is lazy, so validation stops at
            // the first message: with results null, "a", "b" it shows "a" and never runs the third
            // check. Hidden properties are validated too.
            string error = bean.Properties.Select(property => property.Validate()).FirstOrDefault(text => text != null);
            if (error != null)
            {
                MessageHelper.ShowErrorMessage(error);
                return;
            }
            // With OnSave unset, nothing is saved and the form stays open.
            bean.OnSave?.Invoke();
        }
    }
}
