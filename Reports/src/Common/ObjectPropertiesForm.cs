using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.Windows.Forms.PropertyGridInternal;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Common.Dictionaries;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Promotions.Common;
using Com.Torsatra.ServiceManager.ReportsBase;
using Com.Torsatra.ServiceManager.Utils;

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
        /// names when it names any and whose features the server has, as report columns do; a list
        /// reads as its items.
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
                return new PropertyDescriptorCollection(ShownProperty.Show(shown.Select(property => groups.Contains(property.DisplayName)
                    ? TypeDescriptor.CreateProperty(property.ComponentType, property, new DisplayNameAttribute(property.DisplayName + " "))
                    : property), (component as BLBase)?.Server));
            }
        }

        /// <summary>
        /// A list shown read-only as its items one after another, as reports show them: ids by the
        /// names that the server's dictionary named as the property gives them, amounts with their
        /// currency, bonus settings as their editor names them, anything else as its text. An object
        /// listed below its property (a promotional code's limits) shows its own lists so, through
        /// the property's converter, which Mono's grid asks for them.
        /// </summary>
        private class ShownProperty : PropertyDescriptor
        {
            private readonly PropertyDescriptor property;
            private readonly IServer server;
            private readonly bool list;

            private ShownProperty(PropertyDescriptor property, IServer server, bool list)
                : base(property)
            {
                this.property = property;
                this.server = server;
                this.list = list;
            }

            public static PropertyDescriptor[] Show(IEnumerable<PropertyDescriptor> properties, IServer server)
            {
                return properties.Select(property =>
                {
                    bool list = property.PropertyType != typeof(string) && typeof(IEnumerable).IsAssignableFrom(property.PropertyType);
                    return server != null && (list || property.Converter.GetPropertiesSupported()) ? new ShownProperty(property, server, list) : property;
                }).ToArray();
            }

            public override Type ComponentType => property.ComponentType;

            public override bool IsReadOnly => list || property.IsReadOnly;

            public override Type PropertyType => list ? typeof(string) : property.PropertyType;

            public override TypeConverter Converter => list ? base.Converter : new ShownPropertiesConverter(property.Converter, server);

            public override object GetValue(object component)
            {
                object value = property.GetValue(component);
                if (!list)
                    return value;
                List<object> items = (value as IEnumerable)?.Cast<object>().ToList();
                string names = items?.Count > 0 && items.All(item => item is BLBaseGUID) ? GetNamesDictionary() : null;
                if (names != null)
                    return DictionaryUtils.GetCommaSeparatedString(names, server, items.Select(item => ((BLBaseGUID)item).CreateTransport()).ToArray());
                BonusSettingsData bonuses = items?.Any(item => item is BLBaseBonusSetting) == true
                    ? new BonusSettingsData(SessionDataCache.Instance[server].Constants.BonusSettingTypes, AllDictionaries.Instance.GetDictionary("DYID_BONUS_SETTING_TYPE", server), null)
                    : null;
                return items?.Select(item => item is IMoney money ? money.ToString(SessionDataCache.Instance.GetServerFormatProvider(server))
                    : item is BLBaseBonusSetting bonus ? new BonusSettingDescription(bonus, bonuses).Bonus
                    : item?.ToString()).GetCommaSeparatedString();
            }

            /// <summary>
            /// The dictionary whose name ends with the property's, less as many first words as it
            /// takes, two kept (UsageTypes: ..._USAGE_TYPE, AllowedPaymentSystem: SYNTH_PAYMENT_SYSTEMS),
            /// one that names the property's class first (DYID_TRANSACTION_PROMOCODE_USAGE_TYPE for
            /// BLPromoCode's); null for none.
            /// </summary>
            private string GetNamesDictionary()
            {
                string[] words = Regex.Split(Name, "(?<=[a-z])(?=[A-Z])").Select(Stem).ToArray();
                string owner = Regex.Replace(ComponentType.Name, "^BL", string.Empty).ToUpperInvariant();
                IReadOnlyList<string> dictionaries = AllDictionaries.Instance.GetDictionaries(server).DictionaryIds;
                for (int count = words.Length; count >= 2; count--)
                {
                    string found = dictionaries.Where(dictionary => dictionary.Split('_').Select(Stem).Reverse().Take(count).SequenceEqual(Enumerable.Reverse(words).Take(count)))
                        .OrderBy(dictionary => dictionary.Replace("_", string.Empty).Contains(owner) ? 0 : 1).FirstOrDefault();
                    if (found != null)
                        return found;
                }
                return null;
            }

            private static string Stem(string word) => word.ToUpperInvariant().TrimEnd('S');

            public override void SetValue(object component, object value) => property.SetValue(component, value);

            public override bool CanResetValue(object component) => !list && property.CanResetValue(component);

            public override void ResetValue(object component) => property.ResetValue(component);

            public override bool ShouldSerializeValue(object component) => property.ShouldSerializeValue(component);
        }

        /// <summary>
        /// The property's own converter, its value's properties shown as the window shows them.
        /// </summary>
        private class ShownPropertiesConverter : TypeConverter
        {
            private readonly TypeConverter converter;
            private readonly IServer server;

            public ShownPropertiesConverter(TypeConverter converter, IServer server)
            {
                this.converter = converter;
                this.server = server;
            }

            public override bool CanConvertTo(ITypeDescriptorContext context, Type destinationType) => converter.CanConvertTo(context, destinationType);

            public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType) =>
                converter.ConvertTo(context, culture, value, destinationType);

            public override bool GetPropertiesSupported(ITypeDescriptorContext context) => true;

            public override PropertyDescriptorCollection GetProperties(ITypeDescriptorContext context, object value, Attribute[] attributes) =>
                new PropertyDescriptorCollection(ShownProperty.Show(converter.GetProperties(context, value, attributes).Cast<PropertyDescriptor>(), server));
        }
    }
}
