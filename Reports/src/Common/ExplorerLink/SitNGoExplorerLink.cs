namespace Com.Torsatra.ServiceManager.Reports.Common.ExplorerLink
{
    using BizLogic;

    /// <summary>
    /// Represents an explorer link for SitNGo.
    /// </summary>
    internal class SitNGoExplorerLink : ExplorerLink
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="SitNGoExplorerLink" /> class.
        /// </summary>
        /// <param name="guid"> The unique identifier. </param>
        /// <param name="showLink"> Flag whether the link should be shown. </param>
        public SitNGoExplorerLink( BLGUID guid, bool showLink )
            : this( guid, null, showLink )
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="SitNGoExplorerLink" /> class.
        /// </summary>
        /// <param name="guid"> The unique identifier. </param>
        /// <param name="value"> The value. </param>
        /// <param name="showLink"> Flag whether the link should be shown. </param>
        public SitNGoExplorerLink( BLGUID guid, object value, bool showLink = true )
            : base( "SitNGoExplorer", guid, value, showLink )
        {
        }
    }
}
