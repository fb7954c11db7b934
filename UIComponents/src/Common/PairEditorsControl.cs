/*
 * Places two given editors in one non-wrapping row with a fixed-width separator label between
 * them. Both editors are registered with the EditorsControl base, and Editors always yields them
 * in the order first, then second.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace Com.Torsatra.ServiceManager.UIComponents.Common
{
    /// <summary>
    /// Two editors side by side, such as the two ends of a range ("from – to").
    /// </summary>
    public class PairEditorsControl : EditorsControl
    {
        private const int GAP = 16;

        public PairEditorsControl(BaseEdit firstEditor, BaseEdit secondEditor, string separator = "–")
        {
            FirstEditor = firstEditor;
            SecondEditor = secondEditor;
            // The separator is GAP, 16 pixels, wide and centred, so the default dash sits midway
            // between the editors.
            var separatorLabel = new Label { Text = separator, AutoSize = false, Width = GAP, TextAlign = ContentAlignment.MiddleCenter };
            // WrapContents false keeps the three controls on one line even when the control is
            // narrow.
            var panel = new FlowLayoutPanel { Dock = DockStyle.Fill, WrapContents = false, Margin = Padding.Empty };
            panel.Controls.Add(firstEditor);
            panel.Controls.Add(separatorLabel);
            panel.Controls.Add(secondEditor);
            Controls.Add(panel);
            // Height follows the first editor plus 2 pixels; the second editor's height is not
            // used.
            Height = firstEditor.Height + 2;
            AddEditor(firstEditor);
            AddEditor(secondEditor);
        }

        public BaseEdit FirstEditor { get; }

        public BaseEdit SecondEditor { get; }

        /// <summary>
        /// A new two-item array on each call, built from the properties set in the constructor.
        /// </summary>
        protected override IEnumerable<BaseEdit> Editors => new[] { FirstEditor, SecondEditor };
    }
}
