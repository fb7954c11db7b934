/*
 * Agent version of the detailed transaction history row. It adds an "Agent" column holding the
 * login of the inherited User and places it first in the column order. Everything else comes from
 * the base row.
 */
namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Agent.Cashier.DetailedTransactionHistory
{
	using System;

	using Com.Torsatra.ServiceManager.BaseUI;
	using Com.Torsatra.ServiceManager.BizLogic;
	using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common.DetailedTransactionHistory;
	using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common;
	using Com.Torsatra.ServiceManager.TransportLayer;

	[Serializable]
	[ClassVersion("1.3")]
	internal class BLAgentDetailedTransactionHistory : BLDetailedTransactionHistory
	{
		/// <summary>
		/// The login is resolved through UserHelper on every read rather than stored.
		/// </summary>
		[CommonCategory]
		[DisplayText("Agent")]
		public string UserLogin => UserHelper.GetLogin(this.User);

		protected BLAgentDetailedTransactionHistory(TDetailedTransactionHistory transport, IServer server) 
			: base(transport, server)
		{
		}

		public override string[] GetOrderProperties()
		{
			// The agent column comes first, followed by the inherited columns.
			return new[]
			{
				nameof(this.UserLogin), nameof(this.Date), nameof(this.InitialBalance), nameof(this.CashAmount),
				nameof(this.OperationType), nameof(this.Details), nameof(this.Initiator)
			};
		}
	}
}
