/*
 * Client-side model of one withdrawal operation built from a TWithdrawalByCheckOperation transport
 * object. The constructor converts the money, date, GUID and status-selector fields once. Player
 * and webmaster details are built only when the transport object includes them. Read-only
 * properties expose the values to report grids. The export actions read these properties to fill
 * their file columns. GetOrderProperties lists the grid's property order.
 */
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.PersonalInfo;
using Com.Torsatra.ServiceManager.ReportsBase;
using Com.Torsatra.ServiceManager.ReportsBase.Selectors;
using Com.Torsatra.ServiceManager.TransportLayer;
using System;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.PaymentMeans.eWalletXpress
{
	[Serializable]
	[ClassVersion("1.2")]
	internal class BLWithdrawalByCheckOperation : BLReportBase
	{
		private readonly Money amount;
		private readonly string amountCurrency;
		private readonly DateTime remitDate;
		private readonly TypesSelector status;
		/// <summary>
		/// The only field that is not readonly, because PlayerPersonal has a setter.
		/// </summary>
		private BLPlayerPersonal player;
		private readonly BLWebmasterPersonal webmaster;
		private readonly string merchantExtId;
		private readonly string paymentMeansNumber;
		private readonly BLBaseGUID trackId;
		private readonly string merchantId;

		protected BLWithdrawalByCheckOperation(TWithdrawalByCheckOperation info, IServer server)
			: base(info, server)
		{
			amount = TLConverter.GetMoney(info.amount, false);
			amountCurrency = info.amountCurrency;
			remitDate = TLConverterBase.GetDateTime(info.remitDate);
			merchantExtId = info.merchantExtId;
			paymentMeansNumber = info.paymentMeansNumber;
			trackId = TLConverterBase.GetBaseGUID(info.trackId);
			merchantId = info.merchantAccountNumber;
			// Status is resolved against the DYID_PAYMENT_OP_MANUAL_STATUSES list using the server
			// passed in.
			status = TLConverter.GetTypesSelector("DYID_PAYMENT_OP_MANUAL_STATUSES", server, info.status);
			
			if (info.player != null)
			{
				player = new BLPlayerPersonal(info.player, server);
			}

			if (info.webmaster != null)
			{
				webmaster = new BLWebmasterPersonal(info.webmaster, server);
			}
		}

		/// <summary>
		/// Leaves every field at its default, so player and webmaster are both null.
		/// </summary>
		protected BLWithdrawalByCheckOperation()
		{
		}

		[CommonCategory]
		[DisplayText("Amount")]
		[EditMaskString(EditMaskKeys.SIMPLE_MONEY)]
		public Money Amount
		{
			get
			{
				return amount;
			}
		}

		[CommonCategory]
		[DisplayText("Amount currency")]
		public string AmountCurrency
		{
			get
			{
				return amountCurrency;
			}
		}

		[CommonCategory]
		[DisplayText("Remit date")]
		public DateTime RemitDate
		{
			get
			{
				return remitDate;
			}
		}

		[CommonCategory]
		[DisplayText("Status")]
		public TypesSelector Status
		{
			get
			{
				return status;
			}
		}

		[CommonCategory]
		[DisplayText("Account")]
		public string Account
		{
			get
			{
				// Falls back to the webmaster login when there is no player, so at least one of
				// the two must be present or this throws NullReferenceException.
				return player == null ? webmaster.Login : player.Account;
			}
		}

		public string MerchantExtId
		{
			get
			{
				return merchantExtId;
			}
		}

		public string PaymentMeansNumber
		{
			get
			{
				return paymentMeansNumber;
			}
		}

		public string TrackId
		{
			get
			{
				// Converts the stored GUID to its short string form on each read; the export
				// action writes this value as the transaction id.
				return BLHelper.GuidToShortString(trackId);
			}
		}

		public BLPlayerPersonal PlayerPersonal
		{
			get
			{
				return player;
			}
			// Lets callers attach or replace player details after construction, which also changes
			// what Account returns.
			set
			{
				player = value;
			}
		}

		public BLWebmasterPersonal WebmasterPersonal
		{
			get
			{
				return webmaster;
			}
		}

		public string MerchantId
		{
			get { return merchantId; }
		}

		public override string GetCaption()
		{
			return "Withdrawal by check operation";
		}

		/// <summary>
		/// Property names in grid order; each name must match a public property on this class.
		/// </summary>
		public override string[] GetOrderProperties()
		{
			return new[]{
							"Account",
							"Amount",
							"AmountCurrency",
							"Status",
							"RemitDate",
						   };
		}
	}
}
