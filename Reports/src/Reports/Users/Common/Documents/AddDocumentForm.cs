/*
 * A dialog that lets the user pick a file, read all of its bytes into memory and type a short
 * description. Browse opens a file picker and reads the chosen file. On success it stores the
 * bytes and the bare file name and shows the full path. On failure it shows an error message and
 * keeps the earlier state. Whoever attaches Save reads Description, Content and FileNme inside it
 * when OK is pressed.
 */
using System;
using System.IO;
using System.Windows.Forms;
using Com.Torsatra.ServiceManager.Helpers;
using Com.Torsatra.ServiceManager.Reports.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Properties;
using Com.Torsatra.ServiceManager.UIComponents.BaseUIC;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Common.Documents
{
	/// <summary>
	/// Dialog for picking a file and a description. Content and FileNme stay null until a file is
	/// read successfully. OK does not close the form; closing is left to the Save handler.
	/// </summary>
	public class AddDocumentForm : BaseForm
	{
		/// <summary>
		/// Holds the bytes of the last file read without error, replaced whole on each later
		/// success.
		/// </summary>
		private byte[] content;
		private string fileName;
		/// <summary>
		/// Called with no arguments, so the handler must pull its data from this form's properties.
		/// </summary>
		public SimpleHandler Save;

		private System.ComponentModel.IContainer components;
		private DevExpress.XtraEditors.SimpleButton browseButton;
		private DevExpress.XtraEditors.SimpleButton okButton;
		private DevExpress.XtraEditors.SimpleButton cancelButton;
		private DevExpress.XtraEditors.TextEdit pathEdit;
		private OpenFileDialog openFileDialog;
		private DevExpress.XtraEditors.GroupControl groupControl;
		private DevExpress.XtraEditors.MemoEdit memoEdit;

		public AddDocumentForm()
		{
			InitializeComponent();
			// Limits the description to 255 characters as it is typed.
			memoEdit.Properties.MaxLength = 255;
			DevExpressControlHelper.IncludeBarManager(this);
		}

		public string Description
		{
			get { return memoEdit.Text; }
		}

		public byte[] Content
		{
			get { return content; }
		}

		public string FileNme
		{
			get { return fileName; }
		}

		private void AddDocumentForm_Load(object sender, EventArgs e)
		{
			// The design-time size becomes the minimum, so the form can grow but not shrink below
			// it.
			MinimumSize = new System.Drawing.Size(Width, Height);
			pathEdit.BackColor = BackColor;
		}

		private void cancelButton_Click(object sender, EventArgs e)
		{
			Close();
		}

		private void okButton_Click(object sender, EventArgs e)
		{
			// With no Save handler attached, OK does nothing.
			if (Save != null)
			{
				Save();
			}
		}

		private void browseButton_Click(object sender, EventArgs e)
		{
			// Only Cancel returns early; any other dialog result goes on to read the file.
			if (openFileDialog.ShowDialog() == DialogResult.Cancel)
			{
				return;
			}

			// If the read fails, the earlier file, name and shown path are all kept, because they
			// are assigned only after success.
			try
			{
				content = File.ReadAllBytes(openFileDialog.FileName);
			}
			catch (IOException exc)
			{
				MessageHelper.ShowErrorMessage(exc.Message);
				return;
			}
			catch (UnauthorizedAccessException exc)
			{
				MessageHelper.ShowErrorMessage(exc.Message);
				return;
			}
			catch (OverflowException)
			{
				// Both size-related failures show one fixed message instead of the exception text.
				MessageHelper.ShowErrorMessage(Resources.FILE_SIZE_IS_TOO_LARGE);
				return;
			}
			catch (OutOfMemoryException)
			{
				MessageHelper.ShowErrorMessage(Resources.FILE_SIZE_IS_TOO_LARGE);
				return;
			}

			// SafeFileName is the name without its folder. The full path is shown only in
			// pathEdit.
			fileName = openFileDialog.SafeFileName;
			pathEdit.EditValue = openFileDialog.FileName;
		}

		protected override void Dispose(bool disposing)
		{
			// InitializeComponent never assigns components, so this check is what skips it.
			if (disposing && components != null)
			{
				components.Dispose();
			}

			base.Dispose(disposing);
		}

		/// <summary>
		/// Builds and places the controls with layout suspended, then wires the Click and Load
		/// handlers.
		/// </summary>
		private void InitializeComponent()
		{
			browseButton = new DevExpress.XtraEditors.SimpleButton();
			okButton = new DevExpress.XtraEditors.SimpleButton();
			cancelButton = new DevExpress.XtraEditors.SimpleButton();
			pathEdit = new DevExpress.XtraEditors.TextEdit();
			openFileDialog = new OpenFileDialog();
			groupControl = new DevExpress.XtraEditors.GroupControl();
			memoEdit = new DevExpress.XtraEditors.MemoEdit();
			((System.ComponentModel.ISupportInitialize)pathEdit.Properties).BeginInit();
			((System.ComponentModel.ISupportInitialize)groupControl).BeginInit();
			groupControl.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)memoEdit.Properties).BeginInit();
			SuspendLayout();
			// browseButton
			browseButton.Location = new System.Drawing.Point(12, 15);
			browseButton.Name = "browseButton";
			browseButton.Size = new System.Drawing.Size(75, 23);
			browseButton.TabIndex = 0;
			browseButton.Text = "Browse";
			browseButton.Click += new EventHandler(browseButton_Click);
			// okButton
			okButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			okButton.Location = new System.Drawing.Point(379, 158);
			okButton.Name = "okButton";
			okButton.Size = new System.Drawing.Size(75, 23);
			okButton.TabIndex = 3;
			okButton.Text = "Ok";
			okButton.Click += new EventHandler(okButton_Click);
			// cancelButton
			cancelButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			cancelButton.DialogResult = DialogResult.Cancel;
			cancelButton.Location = new System.Drawing.Point(464, 158);
			cancelButton.Name = "cancelButton";
			cancelButton.Size = new System.Drawing.Size(75, 23);
			cancelButton.TabIndex = 4;
			cancelButton.Text = "Cancel";
			cancelButton.Click += new EventHandler(cancelButton_Click);
			// pathEdit
			pathEdit.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			pathEdit.Location = new System.Drawing.Point(112, 16);
			pathEdit.Name = "pathEdit";
			pathEdit.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			pathEdit.Properties.ReadOnly = true;
			pathEdit.Size = new System.Drawing.Size(424, 18);
			pathEdit.TabIndex = 1;
			pathEdit.TabStop = false;
			// groupControl
			groupControl.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			groupControl.Controls.Add(memoEdit);
			groupControl.Location = new System.Drawing.Point(12, 54);
			groupControl.Name = "groupControl";
			groupControl.Size = new System.Drawing.Size(524, 93);
			groupControl.TabIndex = 2;
			groupControl.Text = "Description";
			// memoEdit
			memoEdit.Dock = DockStyle.Fill;
			memoEdit.Location = new System.Drawing.Point(2, 22);
			memoEdit.Name = "memoEdit";
			memoEdit.Properties.ScrollBars = ScrollBars.None;
			memoEdit.Size = new System.Drawing.Size(520, 69);
			memoEdit.TabIndex = 0;
			// AddDocumentForm
			AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			AutoScaleMode = AutoScaleMode.Font;
			ClientSize = new System.Drawing.Size(548, 194);
			Controls.Add(groupControl);
			Controls.Add(pathEdit);
			Controls.Add(cancelButton);
			Controls.Add(okButton);
			Controls.Add(browseButton);
			MaximizeBox = false;
			Name = "AddDocumentForm";
			ShowIcon = false;
			SizeGripStyle = SizeGripStyle.Show;
			Text = "AttachDocumentForm";
			Load += new EventHandler(AddDocumentForm_Load);
			((System.ComponentModel.ISupportInitialize)pathEdit.Properties).EndInit();
			((System.ComponentModel.ISupportInitialize)groupControl).EndInit();
			groupControl.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)memoEdit.Properties).EndInit();
			ResumeLayout(false);
		}
	}
}
