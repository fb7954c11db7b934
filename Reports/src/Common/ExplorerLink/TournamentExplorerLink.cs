namespace Com.Torsatra.ServiceManager.Reports.Common.ExplorerLink
{
    using BizLogic;

    /// <summary>
    /// Represents an explorer link for a tournament.
    /// </summary>
    internal class TournamentExplorerLink : ExplorerLink
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="TournamentExplorerLink" /> class.
        /// </summary>
        /// <param name="guid"> The unique identifier. </param>
        /// <param name="showLink"> Flag whether the link should be shown. </param>
        public TournamentExplorerLink( BLGUID guid, bool showLink )
            : this( guid, null, showLink )
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="TournamentExplorerLink" /> class.
        /// </summary>
        /// <param name="guid"> The unique identifier. </param>
        /// <param name="value"> The value. </param>
        /// <param name="showLink"> Flag whether the link should be shown. </param>
        public TournamentExplorerLink( BLGUID guid, object value, bool showLink = true )
            : base( "TournamentExplorer", guid, value, showLink )
        {
        }
    }
}
