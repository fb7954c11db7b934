/*
 * Collects a CSV path and a separator, reads the whole file into the bean and starts the import.
 * The results come back through the two callbacks the constructor sets on the bean. UpdateState
 * keeps Import disabled until the path names an existing file and the separator is not empty.
 * OnImport clears the previous result before it calls bean.Import, so OnImported or OnRefused
 * write onto an empty label and list.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.PaymentMeans.PrepaidCard.Import
{
	/// <summary>
	/// Dialog importing prepaid cards from a CSV file: the file and the separator of its values.
	/// Import sends the file's text; the dialog then tells how many cards came in, or lists the
	/// lines that the server refused.
	/// </summary>
	internal class ImportPrepaidCardsForm : Form
	{
		private readonly ImportPrepaidCardsBean bean;
		private readonly TextBox filePath = new TextBox { Width = 250 };
		private readonly Button browse = new Button { Text = "Browse..." };
		/// <summary>
		/// Comma is the default separator; any non-empty text is accepted.
		/// </summary>
		private readonly TextBox separator = new TextBox { Text = ",", Width = 30 };
		private readonly Button import = new Button { Text = "Import", Enabled = false };
		private readonly Button close = new Button { Text = "Close", DialogResult = DialogResult.Cancel };
		private readonly Label result = new Label { AutoSize = true };
		private readonly ListBox errors = new ListBox { Width = 350, Height = 120 };

		public ImportPrepaidCardsForm(ImportPrepaidCardsBean bean)
		{
			this.bean = bean;
			FormBorderStyle = FormBorderStyle.FixedDialog;
			StartPosition = FormStartPosition.CenterParent;
			AutoSize = true;
			// Makes the Escape key press the Close button.
			CancelButton = close;

			var layout = new TableLayoutPanel { ColumnCount = 3, AutoSize = true, Dock = DockStyle.Fill };
			layout.Controls.Add(new Label { Text = "CSV file", AutoSize = true, Anchor = AnchorStyles.Left });
			layout.Controls.Add(filePath);
			layout.Controls.Add(browse);
			layout.Controls.Add(new Label { Text = "Separator", AutoSize = true, Anchor = AnchorStyles.Left });
			layout.Controls.Add(separator);
			layout.SetColumnSpan(separator, 2);
			layout.Controls.Add(result);
			layout.SetColumnSpan(result, 3);
			layout.Controls.Add(errors);
			layout.SetColumnSpan(errors, 3);
			layout.Controls.Add(import);
			layout.Controls.Add(close);
			Controls.Add(layout);

			// Both boxes re-run the enabling check on every change.
			filePath.TextChanged += (sender, e) => UpdateState();
			separator.TextChanged += (sender, e) => UpdateState();
			browse.Click += OnBrowse;
			import.Click += OnImport;
			bean.UpdateGUIAfterSuccefulImport = OnImported;
			bean.UpdateGUIAfterFailedImport = OnRefused;
		}

		private void UpdateState()
		{
			import.Enabled = File.Exists(filePath.Text) && separator.Text.Length > 0;
		}

		private void OnBrowse(object sender, EventArgs e)
		{
			using (var dialog = new OpenFileDialog { Filter = "CSV files (*.csv)|*.csv|All files (*.*)|*.*" })
				if (dialog.ShowDialog(this) == DialogResult.OK)
					filePath.Text = dialog.FileName;
		}

		private void OnImport(object sender, EventArgs e)
		{
			// The whole file is read into memory as one string; the bean receives the text, not
			// the path.
			bean.Content = File.ReadAllText(filePath.Text);
			bean.Separator = separator.Text;
			// Clears the previous outcome so that a second import is not mixed with the first.
			result.Text = string.Empty;
			errors.Items.Clear();
			bean.Import();
		}

		private void OnImported(int count)
		{
			result.Text = count + " prepaid cards imported";
		}

		private void OnRefused(ICollection<Tuple<int, string>> lineComments)
		{
			result.Text = "The file was not imported:";
			errors.Items.AddRange(lineComments.Select(comment => (object)("Line " + comment.Item1 + ": " + comment.Item2)).ToArray());
		}
	}
}
