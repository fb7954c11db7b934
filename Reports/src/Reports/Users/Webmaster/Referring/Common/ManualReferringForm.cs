/*
 * Builds a fixed-size dialog in code that keeps no referral state of its own: the bean holds the
 * referrer, the found user, the campaigns and the outcome, and the form only mirrors them. The
 * constructor lays out the controls and wires user input into the bean. InitForm must be called
 * next to set the texts, register the bean's callbacks and show the form. The bean answers through
 * those callbacks, and each one passes through OnUiThread before it touches a control.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Com.Torsatra.ServiceManager.Helpers;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.FindObjects.User;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Agent.Referring.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Webmaster.Referring.AffiliateCampaigns;
using DevExpress.XtraEditors;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Webmaster.Referring.Common
{
	/// <summary>
	/// The manual referring dialog: the referrer, a search box for the user to refer, the campaign
	/// to refer under and the Refer button. It shows and sends what the bean holds.
	/// </summary>
	internal class ManualReferringForm : Form
	{
		private readonly ManualReferringBean bean;
		private readonly Label referrerLabel = new Label { Name = "referrerLabel", Location = new Point(12, 12), Size = new Size(400, 20) };
		private readonly Label userLabel = new Label { Name = "userLabel", Location = new Point(12, 40), Size = new Size(100, 20) };
		private readonly PopupContainerEdit userEdit = new PopupContainerEdit { Name = "userEdit", Location = new Point(120, 38), Size = new Size(292, 20) };
		private readonly Label referralLabel = new Label { Name = "referralLabel", Location = new Point(12, 66), Size = new Size(400, 20) };
		private readonly ComboBox campaignBox = new ComboBox { Name = "campaignBox", Location = new Point(120, 92), Size = new Size(292, 20), DropDownStyle = ComboBoxStyle.DropDownList };
		/// <summary>
		/// Starts disabled and then follows bean.CanRefer, which is re-read whenever the referral
		/// or the chosen campaign changes.
		/// </summary>
		private readonly Button referButton = new Button { Name = "referButton", Text = "Refer", Location = new Point(256, 126), Enabled = false };
		/// <summary>
		/// Collects popup controls seen when the search box opens, so Dispose can free them
		/// together with the form.
		/// </summary>
		private readonly HashSet<Control> popupControls = new HashSet<Control>();
		private readonly Button cancelButton = new Button { Name = "cancelButton", Text = "Cancel", Location = new Point(337, 126), DialogResult = DialogResult.Cancel };

		public ManualReferringForm(ManualReferringBean bean)
		{
			this.bean = bean;
			ClientSize = new Size(424, 160);
			FormBorderStyle = FormBorderStyle.FixedDialog;
			StartPosition = FormStartPosition.CenterParent;
			CancelButton = cancelButton;
			Controls.AddRange(new Control[]
			{
				referrerLabel, userLabel, userEdit, referralLabel,
				new Label { Text = "Campaign:", Location = new Point(12, 94), Size = new Size(100, 20) }, campaignBox, referButton, cancelButton
			});
			// Gives the bean the user search view that runs inside userEdit; the form itself never
			// reads the found user.
			bean.FindUserView = new FindSingleUserView(userEdit);
			campaignBox.SelectedIndexChanged += (sender, e) =>
			{
				// An item that is not a CollectionItem<BLAgentCampaign> leaves the bean with a
				// null campaign.
				bean.SelectedCampaign = (campaignBox.SelectedItem as CollectionItem<BLAgentCampaign>)?.Value;
				UpdateReferButton();
			};
			// A HashSet, so opening the popup again does not record the same control twice.
			userEdit.Popup += (sender, e) => popupControls.Add(userEdit.Properties.PopupControl);
			// Only triggers the bean's refer handler; the dialog stays open until OnReferFinished
			// reports the outcome.
			referButton.Click += (sender, e) => bean.OnReferUser?.Invoke();
			cancelButton.Click += (sender, e) => Close();
		}

		/// <summary>
		/// Fills the dialog from the bean, joins its callbacks and shows it.
		/// </summary>
		public void InitForm()
		{
			// For example, ReferralUserType Affiliate with IsSubReffering set gives the title
			// Refer sub-affiliate.
			Text = bean.IsSubReffering ? $"Refer sub-{bean.ReferralUserType.ToLower()}" : $"Refer {bean.ReferralUserType.ToLower()}";
			referrerLabel.Text = $"{bean.ReferrerUserType}: {bean.ReferrerInfo}";
			userLabel.Text = bean.ReferralUserType + ":";
			bean.OnReferralUpdated = () => OnUiThread(UpdateReferral);
			bean.OnCampaignsUpdated = () => OnUiThread(UpdateCampaigns);
			bean.OnErrorOccured = message => OnUiThread(() => MessageHelper.ShowErrorMessage(message));
			// A failed referral leaves the dialog open for another try; success sets DialogResult
			// to OK and closes the form.
			bean.OnReferFinished = referred => OnUiThread(() =>
			{
				if (!referred)
					return;
				DialogResult = DialogResult.OK;
				Close();
			});
			Show();
		}

		/// <summary>
		/// The search box's popup contents belong to no form: they go with this one.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
				foreach (Control control in popupControls)
					control.Dispose();
			base.Dispose(disposing);
		}

		private void UpdateReferral()
		{
			// Checks in order of priority: a self-referral, then an existing referral by this
			// referrer, then the plain referral info. The label is empty when that info is null.
			if (bean.ReferToItself)
				referralLabel.Text = $"The {bean.ReferrerUserType.ToLower()} can't refer itself.";
			else if (bean.AlreadyReferredInfo != null)
				referralLabel.Text = $"Already referred by this {bean.ReferrerUserType.ToLower()}: {bean.AlreadyReferredInfo}";
			else
				referralLabel.Text = bean.ReferralInfo ?? string.Empty;
			UpdateReferButton();
		}

		private void UpdateCampaigns()
		{
			campaignBox.Items.Clear();
			campaignBox.Items.AddRange(bean.Campaigns.ToArray());
			// Selecting the first item raises SelectedIndexChanged, which stores that campaign in
			// the bean and refreshes the Refer button.
			if (campaignBox.Items.Count > 0)
				campaignBox.SelectedIndex = 0;
		}

		private void UpdateReferButton()
		{
			referButton.Enabled = bean.CanRefer;
		}

		private void OnUiThread(Action action)
		{
			// Callbacks that arrive after the form is disposed are dropped, because its controls
			// can no longer be used.
			if (IsDisposed)
				return;
			// When called from another thread, the action is queued on the UI thread with
			// BeginInvoke, and the caller does not wait for it to run.
			if (InvokeRequired)
				BeginInvoke(action);
			else
				action();
		}
	}
}
