using System.Collections.Generic;
using System.Linq;
using DevExpress.XtraEditors;

namespace Com.Torsatra.ServiceManager.UIComponents.UserGUI.GroupedCheckedListBoxControl
{
    /// <summary>
    /// Combo box of items in groups: the items are offered group after group, in the groups'
    /// order, each group's caption before its items; only an item can be chosen.
    /// </summary>
    public class GroupedComboBoxControl : ComboBoxEdit
    {
        private readonly HashSet<object> captions = new HashSet<object>();

        public GroupedComboBoxControl()
        {
            // A group's caption is not a choice.
            EditValueChanging += (sender, e) => e.Cancel = e.NewValue != null && captions.Contains(e.NewValue);
        }

        public void AddItems<T>(IReadOnlyDictionary<string, IReadOnlyList<T>> groups)
        {
            foreach (var group in groups)
            {
                var caption = new GroupCaption(group.Key);
                captions.Add(caption);
                Properties.Items.Add(caption);
                Properties.Items.AddRange(group.Value.Cast<object>());
            }
        }

        private sealed class GroupCaption
        {
            private readonly string caption;

            public GroupCaption(string caption)
            {
                this.caption = caption;
            }

            public override string ToString()
            {
                return "[" + caption + "]";
            }
        }
    }
}
