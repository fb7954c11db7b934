using System.Collections.Generic;
using System.Linq;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Promotions.Common;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.Settings.BonusRates
{
	/// <summary>
	/// Edits the first-deposit and the next-deposit parts of the shown deposit bonus row, each
	/// through its own bonus settings editor; the form marks a part changed, and Save writes the
	/// changed parts back into the row (a player's changed part becoming his own, not the default).
	/// </summary>
	internal class GroupOfDepositBonusSettingsActionLogic
	{
		private readonly AllDepositBonusSettingsBean bean;
		private readonly SingleBonusSettingsActionLogic first;
		private readonly SingleBonusSettingsActionLogic next;
		private BLDepositBonusSettingsRow shown;
		private bool forPlayer;

		public GroupOfDepositBonusSettingsActionLogic(AllDepositBonusSettingsBean bean, IEnumerable<BLBaseGUID> bonusTypes, IServer server)
		{
			this.bean = bean;
			var types = bonusTypes.ToList();
			first = new SingleBonusSettingsActionLogic(bean.FirstBean, types, server) { AfterLoadData = AfterLoadData };
			next = new SingleBonusSettingsActionLogic(bean.NextBean, types, server) { AfterLoadData = AfterLoadData };
		}

		private void AfterLoadData(bool loaded)
		{
			bean.UpdateGuiAfterDepositSettingLoading?.Invoke(loaded);
		}

		/// <summary>
		/// Shows the row's settings; common, the shared settings, is given only when a player's own
		/// settings are edited.
		/// </summary>
		public void Load(BLDepositBonusSettingsRow selectedSettings, BLDepositBonusSettingsRow player, BLDepositBonusSettingsRow common)
		{
			shown = selectedSettings;
			forPlayer = common != null;
			Show(bean.FirstBean, first, selectedSettings.First);
			Show(bean.NextBean, next, selectedSettings.Next);
		}

		private void Show(DepositBonusSettingsBean part, SingleBonusSettingsActionLogic logic, BLDepositBonusSettingsEditable settings)
		{
			part.MinDepositAmount = settings.MinDepositAmount;
			part.IsChanged = false;
			part.IsSpecific = forPlayer && !settings.Default;
			logic.Call(settings.BonusSettings);
		}

		public void Save()
		{
			if (shown == null)
				return;
			Keep(bean.FirstBean, shown.First);
			Keep(bean.NextBean, shown.Next);
			var row = bean.Settings.First(setting => setting.DepositBonusSettings == shown);
			row.IsChanged |= bean.IsChanged;
			row.IsSpecific |= bean.IsSpecific;
		}

		private void Keep(DepositBonusSettingsBean part, BLDepositBonusSettingsEditable settings)
		{
			if (!part.IsChanged)
				return;
			settings.MinDepositAmount = part.MinDepositAmount;
			settings.BonusSettings = part.BonusSettings;
			if (forPlayer)
			{
				settings.Default = false;
				part.IsSpecific = true;
			}
		}

		public void Clear()
		{
			shown = null;
			foreach (var part in new[] { bean.FirstBean, bean.NextBean })
			{
				part.MinDepositAmount = 0;
				part.SetBonusSettings(null);
				part.IsChanged = false;
				part.IsSpecific = false;
			}
		}
	}
}
