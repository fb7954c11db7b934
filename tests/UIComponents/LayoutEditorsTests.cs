/*
 * Tests a layout editors control by hosting it on a shown form, with a factory that gives a text
 * editor for every property, and loading a model that wraps a Filter. The first test checks the
 * captions and category group built from the attributes, validation against Required and MinMax,
 * saving back into the object and refreshing from it. The second sets the control read-only and
 * swaps in another Filter through the non-public Reload method.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BaseUI.Property;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.UIComponents.BaseUIC.LayoutEditorsControl;
using Com.Torsatra.ServiceManager.UIComponents.BaseUIC.LayoutEditorsControl.GUIConverters;
using DevExpress.XtraEditors;
using DevExpress.XtraLayout;
using Xunit;

namespace Com.Torsatra.ServiceManager.Tests.UIComponents
{
    public class LayoutEditorsTests
    {
        /// <summary>
        /// Only properties with DisplayText get an editor: the tests find items captioned Days and
        /// Login and none for NotShown.
        /// </summary>
        public class Filter
        {
            [DisplayText("Login"), FilterCategory, Required]
            public string Login { get; set; }

            [DisplayText("Days"), MinMax(1, 31)]
            public int Days { get; set; }

            public string NotShown { get; set; }
        }

        private class Editors : LayoutEditorsControl
        {
        }

        private class TextConverter : SimpleEditGUIConverter<object, TextEdit>
        {
            public TextConverter()
            {
                control = new TextEdit();
                Init();
            }

            /// <summary>
            /// EditValue passes through unchanged, so a freshly loaded editor holds the property's
            /// own value, such as the int 40, not text.
            /// </summary>
            public override object Value
            {
                get => control.EditValue;
                set => control.EditValue = value;
            }
        }

        private class Factory : IGUIConvertersFactory
        {
            /// <summary>
            /// Ignores every argument, so each property gets its own TextEdit and the tests can
            /// cast every item's control to TextEdit.
            /// </summary>
            public IGUIConverter CreateConverter(DescWrapper propDesc, IPropertyDescriptor propertyDescriptor, IServer server, ValidityData validityData,
                IFormatProvider formatProvider, bool readOnly, bool isCardView, object value)
            {
                return new TextConverter();
            }
        }

        /// <summary>
        /// The editors layout shows a captioned editor per displayed property, grouped by category,
        /// checks the rules that the attributes give, writes the editors back into the object and
        /// shows the object's values again on reload.
        /// </summary>
        [Fact]
        public void Editors_are_built_from_the_object_checked_and_read_back()
        {
            var filter = new Filter { Days = 40 };
            using (var form = new Form())
            using (var editors = new Editors { Dock = DockStyle.Fill })
            {
                form.Controls.Add(editors);
                form.Show();
                editors.SetGuiConvertersFactory(new Factory());
                var model = new BaseLayoutEditorsModel(null, filter);
                editors.LoadObject(model);

                // Keeping only LayoutControlItem entries leaves out groups; Days comes before
                // Login in the result.
                var items = ((LayoutControl)editors.Controls[0]).Items.OfType<LayoutControlItem>().ToList();
                Assert.Equal(new[] { "Days", "Login" }, items.Select(item => item.Text));
                Assert.Contains(((LayoutControl)editors.Controls[0]).Items, item => item is LayoutControlGroup group && group.Text == FilterCategoryAttribute.Name);
                var days = (TextEdit)items[0].Control;
                var login = (TextEdit)items[1].Control;
                // 40 lies outside the 1 to 31 range of MinMax, yet loading shows it unchanged.
                Assert.Equal(40, days.EditValue);

                // Fails twice over: Days is 40, above 31, and the Required Login is empty.
                Assert.False(editors.ValidateControls());
                days.EditValue = "7";
                // Days is now in range, but Login is still empty.
                Assert.False(editors.ValidateControls());
                login.EditValue = "bob";
                Assert.True(editors.ValidateControls());

                editors.UpdateAndSaveModel();
                // The text "7" typed into the editor comes back as the int 7 on the property.
                Assert.Equal(7, filter.Days);
                Assert.Equal("bob", filter.Login);

                filter.Login = "amy";
                // The editor captured before the save is still the one shown, and it picks up the
                // change made directly on the object.
                editors.RefreshControls();
                Assert.Equal("amy", login.EditValue);
                // The model rejects an object of a type other than the Filter it was built with.
                Assert.Throws<ArgumentException>(() => model.CheckSameObjectType(new object()));
            }
        }

        /// <summary>
        /// Reloaded with another object of the same type, a read-only layout shows that object's values.
        /// </summary>
        [Fact]
        public void Read_only_editors_reloaded_with_another_object_show_its_values()
        {
            using (var form = new Form())
            using (var editors = new Editors { Dock = DockStyle.Fill })
            {
                form.Controls.Add(editors);
                form.Show();
                editors.SetGuiConvertersFactory(new Factory());
                editors.SetReadOnly();
                editors.LoadObject(new BaseLayoutEditorsModel(null, new Filter { Login = "bob" }));
                var login = (TextEdit)((LayoutControl)editors.Controls[0]).Items.OfType<LayoutControlItem>().Single(item => item.Text == "Login").Control;
                Assert.Equal("bob", login.EditValue);

                // Reload is non-public and takes an object, so it is reached by reflection; the
                // login editor found earlier then shows the new object's value.
                typeof(LayoutEditorsControl).GetMethod("Reload", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic, null, new[] { typeof(object) }, null)
                    .Invoke(editors, new object[] { new Filter { Login = "amy" } });
                Assert.Equal("amy", login.EditValue);
            }
        }
    }
}
