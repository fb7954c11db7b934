/*
 * Agent version of the detailed transaction history filter. It supplies its own backing fields for
 * the operation type selector and the wallet selector, which the base filter reaches through
 * overridable properties. The attributes on those fields tie them to the
 * "DYID_TRANSACTION_HISTORY_TYPE" dictionary and to external wallets. GetOrderProperties sets the
 * editor order.
 */
namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Agent.Cashier.DetailedTransactionHistory
{
	using System;
	using System.Runtime.Serialization;

	using Com.Torsatra.ServiceManager.BaseUI;
	using Com.Torsatra.ServiceManager.BizLogic;
	using Com.Torsatra.ServiceManager.Reports.Common;
	using Com.Torsatra.ServiceManager.Reports.Reports.Common.CurrencyFilter;
	using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common.DetailedTransactionHistory;

	[Serializable]
	[Paging]
	[ClassVersion("1.6")]
	internal class BLAgentDetailedTransactionHistoryFilter : BLDetailedTransactionHistoryFilter
	{
		[OperationTypeSelector("DYID_TRANSACTION_HISTORY_TYPE", false)]
		private OperationTypesTreeMultiSelector operationTypes;

		/// <summary>
		/// Restricts the wallet choice to wallets marked WalletAttribute.External.
		/// </summary>
		[CurrencySelector(WalletAttribute.External, false)]
		private WalletGroupedMultiSelector wallets;

        public override OperationTypesTreeMultiSelector OperationTypes
		{
			get => this.operationTypes;
			set => this.operationTypes = value;
		}

		/// <summary>
		/// The base filter reads and writes wallets through this property, so this field is what it
		/// uses.
		/// </summary>
		protected override WalletGroupedMultiSelector WalletsInternal
		{
			get => this.wallets;
			set => this.wallets = value;
		}

		protected BLAgentDetailedTransactionHistoryFilter(IServer server)
			: base(server)
		{
		}

		protected BLAgentDetailedTransactionHistoryFilter(SerializationInfo si, StreamingContext ctx)
			: base(si, ctx)
		{
		}

		public override string[] GetOrderProperties()
		{
			// Wallets here is the inherited public property over WalletsInternal.
			return new[]
			{
				nameof(this.Date), nameof(this.Wallets), nameof(this.InitialBalance), nameof(this.CashAmount), nameof(this.OperationTypes),
				nameof(this.DetailsMask), nameof(this.InitiatorMask)
			};
		}
	}
}
