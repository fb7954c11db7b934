/*
 * Read-only view of one player's disconnection protection setting, copied from its transport
 * object in the constructor.
 */
using System;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.DisconnectionProtection
{
	class BLPlayerDisconnectionProtectionSetting : BLBaseIdentifiableObject<TPlayerDisconnectionProtectionSetting>
	{
		public BLPlayerDisconnectionProtectionSetting(TPlayerDisconnectionProtectionSetting transport)
			: base(transport)
		{
			// Converted with GetDateTimeNullable, so PeriodEnd is a DateTime? rather than a plain
			// DateTime.
			this.PeriodEnd = TLConverterBase.GetDateTimeNullable(transport.periodEnd);
			this.ProtectionsLeft = transport.protectionsLeft;
			this.ResetsLeft = transport.resetsLeft;
		}

		public DateTime? PeriodEnd { get; }
		public int ProtectionsLeft { get; }
		public int ResetsLeft { get; }
	}
}
