/*
 * Runs one comment-based action on a tamper token. Call asks for a comment in a small modal
 * dialog, then sends the token's id and that comment by the method given at construction.
 * OnCompleted then either shows a short done message or reloads the report it was given. The
 * constructor that is used decides which ending happens, so one object never does both.
 */
using System.Windows.Forms;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Helpers;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.ReportsBase;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Tools.TamperToken
{
    /// <summary>
    /// Asks the operator for a comment on one tamper token and sends it with the token's id by the
    /// given method; afterwards it tells the operator, or reloads the report it came from.
    /// </summary>
    internal abstract class BaseTamperTokenActionLogic
    {
        /// <summary>
        /// Each field is set once in a constructor and read later by Call and by the completion
        /// callback.
        /// </summary>
        private readonly BLTamperToken tamperToken;
        private readonly string caption;
        private readonly MethodId methodId;
        private readonly bool showMessage;
        private readonly IReportContext reportContext;

        protected BaseTamperTokenActionLogic(BLTamperToken tamperToken, string caption, MethodId methodId, bool showMessage)
        {
            this.tamperToken = tamperToken;
            this.caption = caption;
            this.methodId = methodId;
            this.showMessage = showMessage;
        }

        /// <summary>
        /// Passing a report context turns the message off, and the reload takes its place.
        /// </summary>
        protected BaseTamperTokenActionLogic(BLTamperToken tamperToken, string caption, MethodId methodId, IReportContext reportContext)
            : this(tamperToken, caption, methodId, false)
        {
            this.reportContext = reportContext;
        }

        public void Call()
        {
            string comment = AskComment();
            // Cancel stops here with nothing sent. An OK on an empty box still sends an empty
            // comment, since only null stops the call.
            if (comment == null)
                return;
            // Returns before the server answers; OnCompleted runs once the call completes.
            SimplifiedServiceCall.AsyncCall(methodId, tamperToken.Server,
                new object[] { TLConverter.PrepareGuid(tamperToken.Guid), comment }, OnCompleted);
        }

        /// <summary>
        /// The comment typed, starting from the token's own; null when the operator cancels.
        /// </summary>
        private string AskComment()
        {
            // The using block disposes the form, and its controls with it, once the answer has
            // been read.
            using (var form = new Form { Text = caption, Width = 400, Height = 220, StartPosition = FormStartPosition.CenterParent })
            {
                // Filled with the token's current comment, so the operator edits it rather than
                // retyping it.
                var text = new TextBox { Name = "Comment", Multiline = true, Dock = DockStyle.Fill, Text = tamperToken.Comment ?? string.Empty };
                var buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, FlowDirection = FlowDirection.RightToLeft, Height = 35 };
                var cancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel };
                var ok = new Button { Name = "OK", Text = "OK", DialogResult = DialogResult.OK };
                // The panel flows right to left, so Cancel, added first, ends up at the right edge
                // with OK to its left.
                buttons.Controls.AddRange(new Control[] { cancel, ok });
                // The fill box is added before the bottom panel, so the panel takes its strip
                // first and the box fills the space that remains.
                form.Controls.Add(text);
                form.Controls.Add(buttons);
                form.AcceptButton = ok;
                form.CancelButton = cancel;
                // The text is read inside the using block, before the form is disposed.
                return form.ShowDialog() == DialogResult.OK ? text.Text : null;
            }
        }

        private void OnCompleted(object sender, AsyncCallEventArgs args)
        {
            // A failed call ends here, with no message and no reload.
            if (!args.IsLoaded)
                return;
            if (showMessage)
                MessageHelper.ShowInformationMessage(caption + ": done.");
            reportContext?.ReloadReport();
        }
    }
}
