/*
 * A CheckedListBox filling a captioned group box, with a ReadOnly switch that stops its checks
 * from changing.
 */
using System.Windows.Forms;
using Com.Torsatra.ServiceManager.Reports.Common.GUI;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.Settings.CompPoints.EditPointStructure.GUI
{
    /// <summary>
    /// A checked list under a group caption; while read-only the checks can't be changed.
    /// </summary>
    internal class CheckListInGroup : UserControl, IReadOnlyControl
    {
        private readonly GroupBox group = new GroupBox { Dock = DockStyle.Fill };

        public CheckListInGroup()
        {
            CheckedListBoxControl = new CheckedListBox { Dock = DockStyle.Fill, CheckOnClick = true };
            // While read-only, every check change that raises ItemCheck is undone by setting the
            // new state back to the current one. That also makes CheckOnClick clicks have no
            // effect.
            CheckedListBoxControl.ItemCheck += (sender, e) =>
            {
                if (ReadOnly)
                {
                    e.NewValue = e.CurrentValue;
                }
            };
            group.Controls.Add(CheckedListBoxControl);
            Controls.Add(group);
        }

        public CheckedListBox CheckedListBoxControl { get; }

        public string GroupText
        {
            get { return group.Text; }
            set { group.Text = value; }
        }

        /// <summary>
        /// A plain flag, read on every ItemCheck, so it can be switched at any time.
        /// </summary>
        public bool ReadOnly { get; set; }
    }
}
