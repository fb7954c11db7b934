/*
 * Editable view of a strategy's summary. The constructor keeps the transport and resolves type and
 * status into selectors from the server's dictionaries. ConverToTransport sends back the possibly
 * edited name together with the original type and status ids.
 */
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.ReportsBase.Selectors;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Bot.Strategy.SummaryInfo.UniPokerSimulator
{
	/// <summary>
	/// A simulator strategy that bots play by: its name, its type and its status, resolved against
	/// the server's dictionaries; the name is what an edit sends back.
	/// </summary>
	internal class BLUniSimulatorStrategy : BLBaseEditable<TBotStrategySummaryInfo>
	{
		/// <summary>
		/// Kept so the untouched type and status ids can be returned exactly as they were received.
		/// </summary>
		private readonly TBotStrategySummaryInfo transport;

		public BLUniSimulatorStrategy(TBotStrategySummaryInfo transport, IServer server)
			: base(transport, server)
		{
			this.transport = transport;
			StrategyName = transport.strategyName;
			StrategyType = TLConverter.GetTypesSelector("DYID_BOT_STRATEGY_TYPE", server, transport.strategyType);
			Status = TLConverter.GetTypesSelector("DYID_BOT_STRATEGY_STATUS", server, transport.status);
		}

		[CommonCategory]
		[DisplayText("Strategy")]
		public string StrategyName { get; set; }

		[CommonCategory]
		[DisplayText("Type")]
		public TypesSelector StrategyType { get; }

		[CommonCategory]
		[DisplayText("Status")]
		public TypesSelector Status { get; }

		/// <summary>
		/// The caption is the name, so it follows any edit to StrategyName.
		/// </summary>
		public override string GetCaption()
		{
			return StrategyName;
		}

		protected override TBotStrategySummaryInfo ConverToTransport()
		{
			// Only StrategyName is editable. StrategyType and Status are display selectors, so
			// their ids come from the stored transport.
			return new TBotStrategySummaryInfo { strategyName = StrategyName, strategyType = transport.strategyType, status = transport.status };
		}
	}
}
