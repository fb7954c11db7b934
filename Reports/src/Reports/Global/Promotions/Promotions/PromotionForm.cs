/*
 * Dialog that edits a promotion held by a bean. The bean delivers its data through the OnLoad and
 * OnSave callbacks, and the form runs both on the UI thread. ShowPromotion copies the loaded
 * promotion into the controls and only then enables Save. Save writes the controls back into the
 * same promotion object, disables the button and asks the bean to store it. OnSave re-enables the
 * button and closes the dialog only if the save succeeded. Closing any other way calls the bean's
 * OnCancel.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common.GUI;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Promotions.Common;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Promotions.Promotions
{
	/// <summary>
	/// The create and edit promotion dialog: its type (on creation), name and description in the
	/// default language, priority, usage limits and, for deposit promotions, its bonuses; Save hands
	/// the promotion to the bean and closes once the server has stored it.
	/// </summary>
	internal class PromotionForm : Form
	{
		private readonly PromotionBean bean;
		/// <summary>
		/// Items are key/value pairs: the key is the type GUID and the value is the caption shown.
		/// </summary>
		private readonly ComboBox promotionType = new ComboBox { Name = "PromotionType", DropDownStyle = ComboBoxStyle.DropDownList, DisplayMember = "Value", ValueMember = "Key", Width = 300 };
		private readonly TextBox promotionName = new TextBox { Name = "PromotionName", Width = 300 };
		private readonly TextBox description = new TextBox { Name = "Description", Multiline = true, Height = 60, Width = 300 };
		private readonly ComboBox priority = new ComboBox { Name = "Priority", DropDownStyle = ComboBoxStyle.DropDownList, DisplayMember = "Value", ValueMember = "Key", Width = 300 };
		/// <summary>
		/// Maximum is int.MaxValue. ShowPromotion clamps larger stored values, because setting
		/// Value above Maximum would throw.
		/// </summary>
		private readonly NumericUpDown maxUsageNumber = new NumericUpDown { Name = "MaxUsageNumber", Maximum = int.MaxValue, Width = 300 };
		private readonly NumericUpDown maxUsageNumberPerUser = new NumericUpDown { Name = "MaxUsageNumberPerUser", Maximum = int.MaxValue, Width = 300 };
		private readonly BonusSettingsControl bonuses = new BonusSettingsControl { Name = "BonusSettings" };
		/// <summary>
		/// Stays disabled until ShowPromotion has shown a promotion, so Save never runs on an
		/// unloaded bean.
		/// </summary>
		private readonly Button save = new Button { Name = "Save", Text = "Save", Enabled = false };
		/// <summary>
		/// True while ShowPromotion fills the controls, so the type combo's change handler ignores
		/// those programmatic changes.
		/// </summary>
		private bool showing;

		public PromotionForm(PromotionBean bean)
		{
			this.bean = bean;
			Text = bean.OperationType == OperationType.Create ? "Create promotion" : "Edit promotion";
			Width = 380;
			Height = 800;
			var cancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel };
			// The type can only be chosen when creating. Save also writes it back only in that
			// case.
			promotionType.Enabled = bean.OperationType == OperationType.Create;
			// Priority and bonuses can be edited only for deposit promotions, matching the check
			// in Save.
			priority.Enabled = bonuses.Enabled = bean.DepositSettingsEnabled;
			var layout = new FlowLayoutPanel { Dock = DockStyle.Fill, FlowDirection = FlowDirection.TopDown, WrapContents = false, AutoScroll = true };
			layout.Controls.AddRange(new Control[]
			{
				new Label { Text = "Type" }, promotionType, new Label { Text = "Name" }, promotionName, new Label { Text = "Description" }, description,
				new Label { Text = "Priority" }, priority, new Label { Text = "Max usage number", Width = 300 }, maxUsageNumber,
				new Label { Text = "Max usage number per user", Width = 300 }, maxUsageNumberPerUser, bonuses, save, cancel
			});
			Controls.Add(layout);
			CancelButton = cancel;
			// A missing dictionary gives an empty list rather than a null data source.
			promotionType.DataSource = (bean.AccumulativePromoTypes ?? new Dictionary<BLBaseGUID, string>()).ToList();
			priority.DataSource = (bean.PromotionPrioritiesDictionary ?? new Dictionary<BLBaseGUID, string>()).ToList();
			promotionType.SelectedIndexChanged += (sender, args) =>
			{
				// Runs only for a change made by the user on a deposit promotion. It tells the
				// bean the new type and then redraws the bonuses for it.
				if (!showing && bean.DepositSettingsEnabled && promotionType.SelectedValue is BLBaseGUID type)
				{
					bean.PromoTypeChanged?.Invoke(type);
					bonuses.ShowSettings(bean);
				}
			};
			save.Click += (sender, args) => Save();
			FormClosed += (sender, args) =>
			{
				// Anything other than a successful save, including Cancel and the window's close
				// box, is reported to the bean as a cancel.
				if (DialogResult != DialogResult.OK)
					bean.OnCancel?.Invoke();
			};
			bean.OnLoad = loaded => this.OnUiThread(() => ShowPromotion(loaded));
			bean.OnSave = saved => this.OnUiThread(() =>
			{
				// The button is re-enabled on failure as well, so the user can try again. On
				// success the dialog closes with OK, so the close handler does not report a
				// cancel.
				save.Enabled = true;
				if (saved)
				{
					DialogResult = DialogResult.OK;
					Close();
				}
			});
		}

		private void ShowPromotion(bool loaded)
		{
			BLPromotion promotion = bean.Promotion;
			if (!loaded || promotion == null)
				return;
			showing = true;
			// With no stored type, the combo keeps its first item. The bean is told that type
			// directly, because the change handler is muted here.
			if (promotion.PromotionType != null)
				promotionType.SelectedValue = promotion.PromotionType;
			else if (bean.DepositSettingsEnabled && promotionType.SelectedValue is BLBaseGUID type)
				bean.PromoTypeChanged?.Invoke(type);
			if (promotion.Priority != null)
				priority.SelectedValue = promotion.Priority;
			promotionName.Text = InDefaultLanguage(promotion.Names);
			description.Text = InDefaultLanguage(promotion.Descriptions);
			// The value is clamped to the control's range. For example, a stored 5000000000 is
			// shown as 2147483647, and a missing value is shown as 0.
			maxUsageNumber.Value = Math.Min(maxUsageNumber.Maximum, promotion.MaxUsageNumber ?? 0);
			maxUsageNumberPerUser.Value = Math.Min(maxUsageNumberPerUser.Maximum, promotion.MaxUsageNumberPerUser ?? 0);
			// Bonuses are drawn once, after the type is settled, instead of on each combo change.
			bonuses.ShowSettings(bean);
			showing = false;
			save.Enabled = true;
		}

		private string InDefaultLanguage(IDictionary<BLBaseGUID, string> texts)
		{
			// Returns an empty string when there is no default language or the texts have no entry
			// for it.
			return bean.DefaultLanguage != null && texts.TryGetValue(bean.DefaultLanguage, out string text) ? text : string.Empty;
		}

		private void Save()
		{
			BLPromotion promotion = bean.Promotion;
			if (bean.OperationType == OperationType.Create)
				promotion.PromotionType = promotionType.SelectedValue as BLBaseGUID;
			if (bean.DepositSettingsEnabled)
				promotion.Priority = priority.SelectedValue as BLBaseGUID;
			// Only the default-language texts are overwritten. Other languages stay as loaded, and
			// with no default language no text is written.
			if (bean.DefaultLanguage != null)
			{
				promotion.Names[bean.DefaultLanguage] = promotionName.Text;
				promotion.Descriptions[bean.DefaultLanguage] = description.Text;
			}
			// A 0 in the control is stored as null, and any other value as a long.
			promotion.MaxUsageNumber = maxUsageNumber.Value == 0 ? (long?)null : (long)maxUsageNumber.Value;
			promotion.MaxUsageNumberPerUser = maxUsageNumberPerUser.Value == 0 ? (long?)null : (long)maxUsageNumberPerUser.Value;
			// Disabled until OnSave answers, so one click sends one save.
			save.Enabled = false;
			bean.Save();
		}
	}
}
