/*
 * A single revenue-program setting row built from either kind of transport parameter. A money
 * parameter puts the amount's value in Percent and adds its currency to Parameter. A percent
 * parameter puts the percentage in Percent and adds a percent sign.
 */
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common.Referring;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Webmaster.Settings.AffiliatePercents
{
	[ClassVersion("1.11")]
	internal class BLAffPercents : BLBaseRevenuePercents
	{
		[CommonCategory]
		[DisplayText("Revenue program")]
		public string RevenueProgram => ProgramName;

		[CommonCategory]
		[DisplayText("Value")]
		public decimal Percent { get; }

		protected BLAffPercents(TAffiliateMoneyParameter transport, IServer server)
			: base(transport, server)
		{
			Money money = TLConverter.GetMoney(transport.amount, false);
			Percent = money.Value;
			// An empty wallet gives "UNKNOWN_CURRENCY", so a label "X" becomes "X,
			// UNKNOWN_CURRENCY".
			string text = (money.Wallet.IsEmpty ? "UNKNOWN_CURRENCY" : SessionData.GetWalletCurrencyCode(money.Wallet));
			Parameter = Parameter + ", " + text;
		}

		protected BLAffPercents(TAffiliatePercentParameter transport, IServer server)
			: base(transport, server)
		{
			Percent = TLConverter.GetDecimal(transport.percent);
			// A label "X" becomes "X, %", marking Percent as a percentage rather than an amount.
			Parameter += ", %";
		}

		protected BLAffPercents()
		{
		}

		public override string[] GetOrderProperties()
		{
			return new string[4] { "RevenueProgram", "Parameter", "Percent", "ChangeDate" };
		}
	}
}
