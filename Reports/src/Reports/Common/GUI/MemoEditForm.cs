using System.Windows.Forms;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Common.GUI
{
    /// <summary>
    /// Dialog asking for a free text (a comment, a message): a framed multi-line editor with OK
    /// and Cancel. The caller reads MemoText after OK.
    /// </summary>
    public class MemoEditForm : Form
    {
        private readonly GroupBox group;
        private readonly TextBox memo;

        public MemoEditForm()
            : this(0)
        {
        }

        /// <summary>
        /// A dialog whose text is at most maxLength characters; 0 leaves it unlimited.
        /// </summary>
        public MemoEditForm(int maxLength)
        {
            memo = new TextBox { Multiline = true, Dock = DockStyle.Fill, ScrollBars = ScrollBars.Vertical, AcceptsReturn = true };
            if (maxLength > 0)
                memo.MaxLength = maxLength;
            group = new GroupBox { Dock = DockStyle.Fill, Padding = new Padding(6) };
            group.Controls.Add(memo);
            var ok = new Button { Text = "OK", DialogResult = DialogResult.OK, Anchor = AnchorStyles.Right | AnchorStyles.Bottom };
            var cancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel, Anchor = AnchorStyles.Right | AnchorStyles.Bottom };
            var buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, FlowDirection = FlowDirection.RightToLeft, Height = 36 };
            buttons.Controls.Add(cancel);
            buttons.Controls.Add(ok);
            Controls.Add(group);
            Controls.Add(buttons);
            AcceptButton = ok;
            CancelButton = cancel;
            StartPosition = FormStartPosition.CenterParent;
            MinimizeBox = false;
            MaximizeBox = false;
            ShowInTaskbar = false;
            Width = 400;
            Height = 240;
        }

        /// <summary>
        /// The caption of the editor's frame.
        /// </summary>
        public string GroupText
        {
            get { return group.Text; }
            set { group.Text = value; }
        }

        public string MemoText
        {
            get { return memo.Text; }
            set { memo.Text = value; }
        }
    }
}
