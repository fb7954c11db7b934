namespace Com.Torsatra.ServiceManager.Reports.Common.ExplorerLink
{
    using BizLogic;

    /// <summary>
    /// Represents an explorer link for PokerWindfall.
    /// </summary>
    internal class PokerWindfallExplorerLink : ExplorerLink
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="PokerWindfallExplorerLink" /> class.
        /// </summary>
        /// <param name="guid"> The unique identifier. </param>
        /// <param name="showLink"> Flag whether the link should be shown. </param>
        public PokerWindfallExplorerLink( BLGUID guid, bool showLink )
            : this( guid, null, showLink )
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="PokerWindfallExplorerLink" /> class.
        /// </summary>
        /// <param name="guid"> The unique identifier. </param>
        /// <param name="value"> The value. </param>
        /// <param name="showLink"> Flag whether the link should be shown. </param>
        public PokerWindfallExplorerLink( BLGUID guid, object value, bool showLink = true )
            : base( "PokerWindfallExplorer", guid, value, showLink )
        {
        }
    }
}
