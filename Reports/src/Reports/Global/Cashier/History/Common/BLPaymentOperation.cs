/*
 * Base class for payment operation rows in the cashier history reports. The constructor turns raw
 * transport GUIDs into display selectors for the payment system and the status, each looked up by
 * dictionary name. It also keeps the payment means and the payment system type as BLBaseGUID
 * values. The view-payment-means actions use these two ids: one decides whether the action is
 * offered, and the other is the key into the session cache's payment systems.
 */
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common.PlayerAttributes;
using Com.Torsatra.ServiceManager.ReportsBase.Selectors;
using Com.Torsatra.ServiceManager.TransportLayer;
using System.Collections.Generic;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.History.Common
{
	[ClassVersion("1.0")]
	internal abstract class BLPaymentOperation : BLReportBase
	{
		protected BLPaymentOperation()
		{
		}

		protected BLPaymentOperation(TBaseTransportObject transport, IServer server, string externalId1, TGuid paymentSystemType, TGuid paymentMeansGuid, TGuid status) : base(transport, server)
		{
			this.externalId1 = externalId1;
			this.paymentSystemType = TLConverter.GetTypesSelector("SYNTH_PAYMENT_SYSTEMS", server, paymentSystemType);
			this.status = TLConverter.GetTypesSelector("DYID_TRANSACTION_STATUSES", server, status);
			this.paymentMeansId = TLConverterBase.GetBaseGUID(paymentMeansGuid);
			// The same transport GUID feeds both the selector above and this id, so the displayed
			// payment system and the lookup key always refer to the same system.
			this.paymentSystemTypeId = TLConverterBase.GetBaseGUID(paymentSystemType);
		}

		[CommonCategory]
		[DisplayText("External ID")]
		public string ExternalId1
		{
			get
			{
				return this.externalId1;
			}
		}

		[CommonCategory]
		[DisplayText("Payment system")]
		public TypesSelector PaymentSystemType
		{
			get
			{
				return this.paymentSystemType;
			}
		}

		[CommonCategory]
		[DisplayText("Status")]
		public TypesSelector Status
		{
			get
			{
				return this.status;
			}
		}

		public BLBaseGUID PaymentMeansId
		{
			get
			{
				return this.paymentMeansId;
			}
		}

		public BLBaseGUID PaymentSystemTypeId
		{
			get
			{
				return this.paymentSystemTypeId;
			}
		}

		/// <summary>
		/// Returns null, not an empty list, when the user is not a TPlayer, so callers must check
		/// for null.
		/// </summary>
		protected static IReadOnlyList<PlayerAttribute> GetPlayerAtributes(TUser user, IServer server)
		{
			TPlayer tplayer = user as TPlayer;
			if (tplayer == null)
			{
				return null;
			}
			return TLConverter.GetPlayer(tplayer, server).Attributes;
		}

		private readonly string externalId1;

		private readonly TypesSelector paymentSystemType;

		protected readonly TypesSelector status;

		private readonly BLBaseGUID paymentMeansId;

		private readonly BLBaseGUID paymentSystemTypeId;
	}
}
