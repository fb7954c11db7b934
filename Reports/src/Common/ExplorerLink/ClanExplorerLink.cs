namespace Com.Torsatra.ServiceManager.Reports.Common.ExplorerLink
{
    using BizLogic;

    /// <summary>
    /// Represents an explorer link for a clan.
    /// </summary>
    internal class ClanExplorerLink : ExplorerLink
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ClanExplorerLink" /> class.
        /// </summary>
        /// <param name="guid"> The guid. </param>
        /// <param name="value"> The value. </param>
        public ClanExplorerLink( BLGUID guid, object value )
            : base( "ClubExplorer", guid, value )
        {
        }
    }
}
