namespace Com.Torsatra.ServiceManager.Reports.Common.ExplorerLink
{
    using System;
    using Reports.Users.Common;

    /// <summary>
    /// Represents an explorer link for a webmaster.
    /// </summary>
    internal class AffiliateExplorerLink : ExplorerLink
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="AffiliateExplorerLink" /> class.
        /// </summary>
        /// <param name="webmaster"> The webmaster. </param>
        public AffiliateExplorerLink( BLWebmaster webmaster )
            : this( webmaster, webmaster.Account )
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="AffiliateExplorerLink" /> class.
        /// </summary>
        /// <param name="webmaster"> The webmaster. </param>
        /// <param name="value"> The value. </param>
        public AffiliateExplorerLink( BLWebmaster webmaster, IComparable value )
            : base( "WebmasterExplorer", webmaster.Guid, value )
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="AffiliateExplorerLink" /> class.
        /// </summary>
        /// <param name="webmasterId"> Guid of the webmaster. </param>
        /// <param name="value"> The value. </param>
        public AffiliateExplorerLink( BizLogic.BLGUID webmasterId, IComparable value )
            : base( "WebmasterExplorer", webmasterId, value )
        {
        }
    }
}
