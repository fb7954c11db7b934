/*
 * Confirmation dialog for a revenue payment. It lists the bean's logins and takes a comment and,
 * where allowed, the sub-agents flag. On OK it writes these into the bean and calls Save. The bean
 * answers through OnSave, which re-enables OK and closes the form only on success.
 */
using System.Windows.Forms;
using Com.Torsatra.ServiceManager.UIComponents.BaseUIC;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Common.Referring.Payment
{
	/// <summary>
	/// Confirms a revenue payment to the users listed, with a comment; closes once the server has
	/// made it.
	/// </summary>
	internal class MakePaymentForm : BaseForm
	{
		private readonly TextBox commentEdit = new TextBox { Name = "commentEdit", Left = 12, Top = 96, Width = 336, Height = 60, Multiline = true };
		private readonly CheckBox subAgentsCheck = new CheckBox { Name = "subAgentsCheck", Text = "Include all sub-agents", AutoSize = true, Left = 12, Top = 164 };
		private readonly Button ok = new Button { Text = "OK", Left = 192, Top = 196 };

		public MakePaymentForm(MakePaymentBean bean)
		{
			Text = "Revenue payment";
			FormBorderStyle = FormBorderStyle.FixedDialog;
			StartPosition = FormStartPosition.CenterParent;
			MinimizeBox = MaximizeBox = false;
			ClientSize = new System.Drawing.Size(360, 232);

			Controls.Add(new Label { Text = "Pay the revenue of " + bean.UserTypeText + ":", AutoSize = true, Left = 12, Top = 12 });
			Controls.Add(new TextBox
			{
				Text = string.Join(", ", bean.Logins), ReadOnly = true, Multiline = true, Left = 12, Top = 32, Width = 336, Height = 36
			});
			Controls.Add(new Label { Text = "Comment:", AutoSize = true, Left = 12, Top = 76 });
			Controls.Add(commentEdit);
			subAgentsCheck.Visible = bean.CanIncludeAllSubAgents;
			Controls.Add(subAgentsCheck);

			var cancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel, Left = 272, Top = 196 };
			ok.Click += (sender, e) =>
			{
				bean.Comment = commentEdit.Text;
				// The check box counts only when the bean allows sub-agents, which is also the
				// only case in which the box is shown.
				bean.IncludeAllSubAgents = bean.CanIncludeAllSubAgents && subAgentsCheck.Checked;
				// OK is disabled while saving so a second click cannot send the payment twice;
				// OnSave turns it back on.
				ok.Enabled = false;
				bean.Save();
			};
			// Assigning OnSave replaces any handler the bean already had.
			bean.OnSave = saved =>
			{
				ok.Enabled = true;
				if (saved)
					Close();
			};
			Controls.Add(ok);
			Controls.Add(cancel);
			AcceptButton = ok;
			CancelButton = cancel;
		}
	}
}
