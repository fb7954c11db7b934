using System.Collections.Generic;
using System.Linq;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.BizLogic.Interfaces;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.Settings.BonusRates
{
	/// <summary>
	/// The changed deposit bonus rows to store, shared ones when no player is named, and whether
	/// every player's own settings are to be deleted.
	/// </summary>
	internal class BLSetDepositBonusSettingsArgs : ITransportable<TSetDepositBonusSettingsArgs>
	{
		private readonly IList<BLDepositBonusSettingsRow> rows;
		private readonly BLBaseGUID playerId;
		private readonly bool deleteAllPersonalSettings;

		public BLSetDepositBonusSettingsArgs(IList<BLDepositBonusSettingsRow> rows, BLBaseGUID playerId, bool deleteAllPersonalSettings)
		{
			this.rows = rows;
			this.playerId = playerId;
			this.deleteAllPersonalSettings = deleteAllPersonalSettings;
		}

		public TSetDepositBonusSettingsArgs CreateTransport()
		{
			return new TSetDepositBonusSettingsArgs
			{
				rows = rows.Select(row => row.CreateTransport()).ToArray(),
				playerGuid = TLConverter.PrepareGuid(playerId),
				deleteAllPersonalSettings = deleteAllPersonalSettings
			};
		}
	}
}
