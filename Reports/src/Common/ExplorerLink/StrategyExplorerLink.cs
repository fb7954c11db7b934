namespace Com.Torsatra.ServiceManager.Reports.Common.ExplorerLink
{
    using System;
    using BizLogic;
    using Reports.Users.Bot.Strategy.SummaryInfo.UniPokerSimulator;

    /// <summary>
    /// Represents an explorer link for a strategy.
    /// </summary>
    internal class StrategyExplorerLink : ExplorerLink
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="StrategyExplorerLink" /> class.
        /// </summary>
        /// <param name="guid"> The unique identifier. </param>
        /// <param name="value"> The value. </param>
        public StrategyExplorerLink( BLGUID guid, IComparable value )
            : base( "SimulatorStrategyExplorer", guid, value )
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="StrategyExplorerLink" /> class.
        /// </summary>
        /// <param name="strategy"> The strategy. </param>
        public StrategyExplorerLink( BLUniSimulatorStrategy strategy )
            : this( strategy.Guid, strategy.StrategyName )
        {
        }
    }
}
