/*
 * Edits deposit bonus settings held by the bean, one payment system and currency row at a time.
 * ShowRows and ShowParts fill the editors from the bean while the showing flag is set, so the
 * change events those updates raise are not taken as edits. A real edit writes into FirstBean or
 * NextBean and marks that part as changed. Reset, Save, row selection and cancel are passed to
 * optional bean actions. The bean's loading and saving callbacks are marshalled to the UI thread,
 * and a successful save closes the form with OK.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Promotions.Common;
using Com.Torsatra.ServiceManager.Reports.Common.GUI;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.Settings.BonusRates
{
	/// <summary>
	/// The deposit bonus settings of each payment system and currency, shared or a player's: the
	/// user picks a row and edits its first-deposit and next-deposit minimum amounts and bonuses;
	/// Reset goes back to the shared settings, Save sends the changed rows and closes once stored.
	/// </summary>
	internal class DepositBonusSettingsForm : Form
	{
		private readonly AllDepositBonusSettingsBean bean;
		private readonly ListBox settings = new ListBox { Name = "Settings", Width = 300, Height = 100 };
		private readonly NumericUpDown firstMinDeposit = new NumericUpDown { Name = "FirstMinDeposit", Maximum = 1000000000, DecimalPlaces = 2, Width = 300 };
		private readonly NumericUpDown nextMinDeposit = new NumericUpDown { Name = "NextMinDeposit", Maximum = 1000000000, DecimalPlaces = 2, Width = 300 };
		private readonly BonusSettingsControl firstBonuses = new BonusSettingsControl { Name = "FirstBonuses" };
		private readonly BonusSettingsControl nextBonuses = new BonusSettingsControl { Name = "NextBonuses" };
		private readonly CheckBox deleteForAllUsers = new CheckBox { Name = "DeleteForAllUsers", Text = "Delete personal settings for all users", Width = 300 };
		private readonly Button save = new Button { Name = "Save", Text = "Save" };
		/// <summary>
		/// True while the form itself is filling the editors; Edited and SelectRow ignore events
		/// raised during that time.
		/// </summary>
		private bool showing;

		public DepositBonusSettingsForm(AllDepositBonusSettingsBean bean)
		{
			this.bean = bean;
			Text = bean.PlayerLogin == null ? "Deposit bonus settings" : "Deposit bonus settings of " + bean.PlayerLogin;
			Width = 380;
			Height = 900;
			AutoScroll = true;
			// Reset is offered only for a player's settings, since it returns to the shared ones.
			var reset = new Button { Name = "Reset", Text = "Reset", Enabled = bean.PlayerLogin != null };
			var cancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel };
			// Deleting everyone's personal settings is offered only when editing the shared
			// settings.
			deleteForAllUsers.Visible = bean.PlayerLogin == null;
			var layout = new FlowLayoutPanel { Dock = DockStyle.Fill, FlowDirection = FlowDirection.TopDown, WrapContents = false, AutoScroll = true };
			layout.Controls.AddRange(new Control[]
			{
				settings, new Label { Text = "First deposit min amount", Width = 300 }, firstMinDeposit, firstBonuses,
				new Label { Text = "Next deposits min amount", Width = 300 }, nextMinDeposit, nextBonuses, deleteForAllUsers, reset, save, cancel
			});
			Controls.Add(layout);
			CancelButton = cancel;

			settings.SelectedIndexChanged += (sender, args) => SelectRow();
			firstMinDeposit.ValueChanged += (sender, args) => Edited(bean.FirstBean, () => bean.FirstBean.MinDepositAmount = firstMinDeposit.Value);
			nextMinDeposit.ValueChanged += (sender, args) => Edited(bean.NextBean, () => bean.NextBean.MinDepositAmount = nextMinDeposit.Value);
			// The bonus controls copy nothing through this handler; it only marks the part as
			// changed.
			firstBonuses.Changed += (sender, args) => Edited(bean.FirstBean, () => { });
			nextBonuses.Changed += (sender, args) => Edited(bean.NextBean, () => { });
			reset.Click += (sender, args) =>
			{
				bean.Reset?.Invoke();
				ShowRows();
			};
			save.Click += (sender, args) =>
			{
				bean.DeletePersonalSettingsForAllUsers = deleteForAllUsers.Checked;
				// Save stays disabled until the saving callback re-enables it, whatever the
				// result.
				save.Enabled = false;
				bean.Save?.Invoke();
			};
			FormClosed += (sender, args) =>
			{
				// Any close other than a successful save, including the window's close box, calls
				// OnCancel.
				if (DialogResult != DialogResult.OK)
					bean.OnCancel?.Invoke();
			};
			bean.UpdateGUIAfterLoading = loaded => this.OnUiThread(ShowRows);
			bean.UpdateGuiAfterDepositSettingLoading = loaded => this.OnUiThread(ShowParts);
			bean.UpdateGUIAfterSaving = saved => this.OnUiThread(() =>
			{
				save.Enabled = true;
				if (saved)
				{
					DialogResult = DialogResult.OK;
					Close();
				}
			});
		}

		/// <summary>
		/// Runs the copy action and flags the part as changed, unless the form is filling the
		/// editors.
		/// </summary>
		private void Edited(DepositBonusSettingsBean part, Action keep)
		{
			if (showing)
				return;
			keep();
			part.IsChanged = true;
		}

		private void SelectRow()
		{
			// SelectedIndex is -1 when the list was just cleared or nothing is selected; that is
			// not a row choice.
			if (showing || settings.SelectedIndex < 0)
				return;
			// The bean is told the new row first so SelectSettings can load its parts before they
			// are shown.
			bean.SelectedSettingRow = bean.Settings[settings.SelectedIndex];
			bean.SelectSettings?.Invoke();
			ShowRows();
		}

		/// <summary>
		/// The rows, a player's own marked as such, with the selected one's settings.
		/// </summary>
		private void ShowRows()
		{
			// Clearing and reselecting the list raises SelectedIndexChanged; the flag keeps that
			// from re-entering SelectRow.
			showing = true;
			settings.Items.Clear();
			settings.Items.AddRange(bean.Settings.Select(row => (object)(row.PaymentSystem + " / " + row.Currency + (row.IsSpecific ? " (personal)" : string.Empty))).ToArray());
			// If the selected row is not in the list, IndexOf gives -1 and no row is selected.
			settings.SelectedIndex = bean.Settings.IndexOf(bean.SelectedSettingRow);
			showing = false;
			ShowParts();
		}

		private void ShowParts()
		{
			showing = true;
			// Amounts above the editor's maximum are shown as the maximum: 2,000,000,000 shows as
			// 1,000,000,000. The bean keeps its value because Edited ignores changes made while
			// showing.
			firstMinDeposit.Value = Math.Min(firstMinDeposit.Maximum, bean.FirstBean.MinDepositAmount);
			nextMinDeposit.Value = Math.Min(nextMinDeposit.Maximum, bean.NextBean.MinDepositAmount);
			firstBonuses.ShowSettings(bean.FirstBean);
			nextBonuses.ShowSettings(bean.NextBean);
			showing = false;
		}
	}
}
