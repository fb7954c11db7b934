using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.Settings.CompPoints.EditPointStructure.GUI
{
    /// <summary>
    /// Base of a game filter of a point structure: the structure's name under the filter, and the
    /// min/max bounds that each filter places itself.
    /// </summary>
    internal abstract class PokerStoppaFilterBaseControl : UserControl
    {
        protected readonly LabelControl entityNameLabel = new LabelControl { Text = "Name" };
        protected readonly TextEdit entityNameTE = new TextEdit();

        protected PokerStoppaFilterBaseControl()
        {
            Controls.Add(entityNameLabel);
            Controls.Add(entityNameTE);
        }

        public abstract MinMaxFilterControl MinMaxControl { get; }
    }
}
