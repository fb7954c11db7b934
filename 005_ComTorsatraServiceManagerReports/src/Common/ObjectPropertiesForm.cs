using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Windows.Forms.PropertyGridInternal;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.ReportsBase;

namespace Com.Torsatra.ServiceManager.Reports.Common
{
    /// <summary>
    /// The properties of an object, read-only or editable with Save and Cancel.
    /// </summary>
    internal class ObjectPropertiesForm : Form
    {
        public ObjectPropertiesForm(object obj, bool editable)
        {
            Text = (obj as BLBaseSMObject)?.GetCaption() ?? obj.ToString();
            Size = new Size(480, 560);
            StartPosition = FormStartPosition.CenterParent;
            var grid = new OwnPropertiesGrid { Dock = DockStyle.Fill, SelectedObject = obj, ToolbarVisible = false, Enabled = true };
            Controls.Add(grid);
            var buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, FlowDirection = FlowDirection.RightToLeft, Height = 36 };
            var close = new Button { Text = editable ? "Cancel" : "Close", DialogResult = DialogResult.Cancel };
            buttons.Controls.Add(close);
            CancelButton = close;
            // A button's DialogResult closes only a modal form; this one is also shown modeless.
            close.Click += (sender, args) => CloseModeless();
            if (editable)
            {
                var save = new Button { Text = "Save", DialogResult = DialogResult.OK };
                save.Click += (sender, args) => CloseModeless();
                buttons.Controls.Add(save);
                AcceptButton = save;
            }
            else
                grid.PropertySort = PropertySort.Categorized;
            Controls.Add(buttons);
        }

        private void CloseModeless()
        {
            if (!Modal)
                Close();
        }

        /// <summary>
        /// Lists the object's own properties, not those of the business-object base classes (its
        /// server, constants, session data...), and of those only the ones its GetOrderProperties
        /// names when it names any and whose features the server has, as report columns do.
        /// </summary>
        private class OwnPropertiesGrid : PropertyGrid
        {
            protected override Type DefaultTabType => typeof(OwnPropertiesTab);
        }

        private class OwnPropertiesTab : PropertiesTab
        {
            public override PropertyDescriptorCollection GetProperties(ITypeDescriptorContext context, object component, Attribute[] attributes)
            {
                string[] listed = ReportProperties.GetOrderProperties(component.GetType(), component);
                List<PropertyDescriptor> shown = base.GetProperties(context, component, attributes).Cast<PropertyDescriptor>()
                    .Where(property => property.ComponentType != typeof(BLBase) && property.ComponentType.Namespace != typeof(BLBaseSMObject).Namespace
                                       && (listed.Length == 0 || listed.Contains(property.Name))
                                       && FeatureVisibility.IsVisible(property.Attributes, (component as BLBase)?.Server)).ToList();
                // Mono's grid files a group's properties under the property labelled with the group's
                // name, if any, and loses them: such a label gets a trailing space, unseen.
                var groups = new HashSet<string>(shown.Select(property => property.Category));
                return new PropertyDescriptorCollection(shown.Select(property => groups.Contains(property.DisplayName)
                    ? TypeDescriptor.CreateProperty(property.ComponentType, property, new DisplayNameAttribute(property.DisplayName + " "))
                    : property).ToArray());
            }
        }
    }
}
