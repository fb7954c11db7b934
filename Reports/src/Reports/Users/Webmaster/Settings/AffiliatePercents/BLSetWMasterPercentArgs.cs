/*
 * Holds the arguments for saving webmaster percents and converts them into the
 * TSetWMasterPercentArgs transport. It keeps two flags, one affiliate id and the money and percent
 * parameter collections. ChangeAffiliatePercentsActionLogic builds it from its mode and from the
 * parameters it loaded earlier.
 */
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.BizLogic.Interfaces;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common.Referring;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Webmaster.Settings.AffiliatePercents
{
	internal class BLSetWMasterPercentArgs : ITransportable<TSetWMasterPercentArgs>
	{
		private readonly bool forDefault;

		private readonly bool forExistWM;

		private readonly BLBaseGUID id;

		private readonly ICollection<BLAffiliateMoneyParameter> moneyParameters;

		private readonly ICollection<BLAffiliatePercentParameter> percentParameters;

		public BLSetWMasterPercentArgs(bool forDefault, bool forExistWM, BLBaseGUID id, ICollection<BLAffiliateMoneyParameter> moneyParameters, ICollection<BLAffiliatePercentParameter> percentParameters)
		{
			this.forDefault = forDefault;
			this.forExistWM = forExistWM;
			this.id = id;
			this.moneyParameters = moneyParameters;
			this.percentParameters = percentParameters;
		}

		/// <summary>
		/// The single id becomes a GUID array, and each parameter collection becomes a transport
		/// array of its own parameter type.
		/// </summary>
		public TSetWMasterPercentArgs CreateTransport()
		{
			return new TSetWMasterPercentArgs
			{
				forDefault = forDefault,
				forExistWM = forExistWM,
				ids = TLConverter.PrepareGUIDArray(id),
				moneyParameters = TLConverter.PrepareBizObjectListToTransportArray<TAffiliateMoneyParameter, BLAffiliateMoneyParameter>(moneyParameters),
				percentParameters = TLConverter.PrepareBizObjectListToTransportArray<TAffiliatePercentParameter, BLAffiliatePercentParameter>(percentParameters)
			};
		}
	}
}
