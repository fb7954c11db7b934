/*
 * Dialog for revenue program parameters that builds its rows only after the bean has loaded. Until
 * OnLoad fires, it shows a loading label and a disabled OK button. Loaded adds one label and one
 * text box per parameter in the order of bean.Percents, so edit i belongs to Percents[i]. Save
 * checks every value before writing any of them, then calls bean.Save. OnSave re-enables OK and
 * closes the form on success.
 */
using System.Collections.Generic;
using System.Globalization;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Com.Torsatra.ServiceManager.Helpers;
using Com.Torsatra.ServiceManager.UIComponents.BaseUIC;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Common.Referring
{
	/// <summary>
	/// Edits the values of the revenue programs' parameters, one line each, once they are loaded;
	/// closes once the server has saved them.
	/// </summary>
	internal class PercentsForm : BaseForm
	{
		private readonly ChangePercentsBean bean;
		private readonly List<TextBox> valueEdits = new List<TextBox>();
		private readonly CheckBox byDefaultCheck = new CheckBox { Name = "byDefaultCheck", Text = "Only as defaults of new affiliates", AutoSize = true, Left = 12 };
		private readonly Button ok = new Button { Text = "OK", Enabled = false };
		private readonly Button cancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel };

		public PercentsForm(ChangePercentsBean bean)
		{
			this.bean = bean;
			FormBorderStyle = FormBorderStyle.FixedDialog;
			MinimizeBox = MaximizeBox = false;
			ClientSize = new System.Drawing.Size(420, 80);
			Controls.Add(new Label { Name = "loadingLabel", Text = "Loading...", AutoSize = true, Left = 12, Top = 12 });
			Controls.Add(ok);
			Controls.Add(cancel);
			AcceptButton = ok;
			CancelButton = cancel;
			bean.OnLoad = Loaded;
			bean.OnSave = saved =>
			{
				ok.Enabled = true;
				if (saved)
					Close();
			};
			ok.Click += (sender, e) => Save();
		}

		private void Loaded(bool loaded)
		{
			Controls.RemoveByKey("loadingLabel");
			// If the load fails, the label is removed but no rows are added and OK stays disabled,
			// so only Cancel is left.
			if (!loaded)
				return;
			int top = 12;
			foreach (IAffiliatePercentParameter percent in bean.Percents)
			{
				Controls.Add(new Label { Text = percent.ProgramName + ": " + percent.Parameter, AutoSize = true, Left = 12, Top = top + 4 });
				// Values are shown in the invariant culture, so they always use a decimal point,
				// for example 12.5, whatever the system locale.
				var edit = new TextBox { Name = "value" + valueEdits.Count, Text = percent.Value.ToString(CultureInfo.InvariantCulture), Left = 290, Top = top, Width = 118 };
				valueEdits.Add(edit);
				Controls.Add(edit);
				top += 28;
			}
			// The defaults check box is shown only for the Default percents type. Save still reads
			// it for other types, so they send its unchecked default.
			if (bean.SelectedPercentsType == ChangePercentsBean.PercentsType.Default)
			{
				byDefaultCheck.Checked = bean.ByDefault;
				byDefaultCheck.Top = top;
				Controls.Add(byDefaultCheck);
				top += 28;
			}
			// Example: with two parameters top is 68, so the buttons sit at 76 and the client
			// height is 108.
			ok.SetBounds(252, top + 8, 75, 23);
			cancel.SetBounds(333, top + 8, 75, 23);
			ClientSize = new System.Drawing.Size(420, top + 40);
			ok.Enabled = true;
		}

		private void Save()
		{
			var values = new List<decimal>();
			for (int i = 0; i < valueEdits.Count; i++)
			{
				string text = valueEdits[i].Text.Trim();
				// The first invalid value stops the save before anything is written, so the
				// parameters are never partly updated. A comma that the mask allows is replaced by
				// a point before parsing.
				if (!Regex.IsMatch(text, "^(" + bean.ValueMask.RegExpMask + ")$") || text.Length == 0)
				{
					MessageHelper.ShowErrorMessage(string.Format("The value of {0} is not valid.", bean.Percents[i].Parameter));
					return;
				}
				values.Add(decimal.Parse(text.Replace(',', '.'), CultureInfo.InvariantCulture));
			}
			for (int i = 0; i < values.Count; i++)
				bean.Percents[i].Value = values[i];
			bean.ByDefault = byDefaultCheck.Checked;
			ok.Enabled = false;
			bean.Save();
		}
	}
}
