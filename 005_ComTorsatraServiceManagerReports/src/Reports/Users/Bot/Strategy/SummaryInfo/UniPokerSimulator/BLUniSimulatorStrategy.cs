using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.ReportsBase.Selectors;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Bot.Strategy.SummaryInfo.UniPokerSimulator
{
	/// <summary>
	/// A simulator strategy that bots play by: its id, its name and its type, resolved against the
	/// server's strategy types.
	/// </summary>
	internal class BLUniSimulatorStrategy : BLBaseSMObject
	{
		public BLUniSimulatorStrategy(TBotStrategySummaryInfo transport, IServer server)
			: base(transport, server)
		{
			StrategyName = transport.strategyName;
			StrategyType = TLConverter.GetTypesSelector("DYID_BOT_STRATEGY_TYPE", server, transport.strategyType);
		}

		public string StrategyName { get; }

		public TypesSelector StrategyType { get; }
	}
}
