/*
 * Wraps an amount parameter of a revenue program. The constructor splits the transport amount into
 * an editable Value and its wallet. CreateTransport rebuilds the transport with the same ids and
 * names and the current Value in the original wallet.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.BizLogic.Interfaces;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Common.Referring
{
	/// <summary>
	/// An amount parameter of a revenue program, in its wallet; sent back with the amount the user
	/// set, in the same wallet.
	/// </summary>
	internal class BLAffiliateMoneyParameter : IAffiliatePercentParameter, ITransportable<TAffiliateMoneyParameter>
	{
		private readonly TAffiliateMoneyParameter transport;
		private readonly Money amount;

		public BLAffiliateMoneyParameter(TAffiliateMoneyParameter transport, IServer server)
		{
			this.transport = transport;
			amount = TLConverter.GetMoney(transport.amount, false);
			Value = amount.Value;
			// An empty wallet gives the fixed text UNKNOWN_CURRENCY instead of a currency lookup.
			// Parameter appends this code after the parameter name.
			CurrencyCode = amount.Wallet.IsEmpty ? "UNKNOWN_CURRENCY" : SessionDataCache.Instance[server].GetWalletCurrencyCode(amount.Wallet);
		}

		public string ProgramName => transport.programName;

		public string Parameter => transport.parameterName + ", " + CurrencyCode;

		public string CurrencyCode { get; }

		public decimal Value { get; set; }

		public TAffiliateMoneyParameter CreateTransport()
		{
			return new TAffiliateMoneyParameter
			{
				guid = transport.guid, programName = transport.programName, parameterName = transport.parameterName,
				amount = TLConverter.PrepareMoney(Value, amount.Wallet)
			};
		}
	}
}
