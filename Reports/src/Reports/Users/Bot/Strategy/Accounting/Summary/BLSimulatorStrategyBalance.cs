/*
 * Turns one balance row from the server into a read-only report line, converting each amount with
 * TLConverter.GetMoney. SimulatorStrategyAdjustmentViewModel reads ClosingBalance of the first
 * such line as the strategy's current balance.
 */
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Bot.Strategy.Accounting.Summary
{
	/// <summary>
	/// One line of a strategy's balance for the period: an operation type with the opening
	/// balance, what came in and went out, and the closing balance.
	/// </summary>
	internal class BLSimulatorStrategyBalance : BLReportBase
	{
		/// <summary>
		/// All values are copied once here, and the properties have no setters, so a line never
		/// changes after it is built.
		/// </summary>
		public BLSimulatorStrategyBalance(TAccBalanceRow transport, IServer server)
			: base(transport, server)
		{
			OperationType = transport.operationType;
			OpeningBalance = TLConverter.GetMoney(transport.openingBalance);
			PeriodRevenue = TLConverter.GetMoney(transport.periodRevenue);
			PeriodExpense = TLConverter.GetMoney(transport.periodExpense);
			ClosingBalance = TLConverter.GetMoney(transport.closingBalance);
		}

		/// <summary>
		/// The parameterless constructor leaves every property at its default.
		/// </summary>
		protected BLSimulatorStrategyBalance()
		{
		}

		[CommonCategory]
		[DisplayText("Operation type")]
		public string OperationType { get; }

		[CommonCategory]
		[DisplayText("Opening balance")]
		public Money OpeningBalance { get; }

		[CommonCategory]
		[DisplayText("Revenue")]
		public Money PeriodRevenue { get; }

		[CommonCategory]
		[DisplayText("Expense")]
		public Money PeriodExpense { get; }

		[CommonCategory]
		[DisplayText("Closing balance")]
		public Money ClosingBalance { get; }

		public override string[] GetOrderProperties()
		{
			// Column order of the report line, from operation type through to closing balance.
			return new[] { nameof(OperationType), nameof(OpeningBalance), nameof(PeriodRevenue), nameof(PeriodExpense), nameof(ClosingBalance) };
		}
	}
}
