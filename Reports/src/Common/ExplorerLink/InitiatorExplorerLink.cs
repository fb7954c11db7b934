namespace Com.Torsatra.ServiceManager.Reports.Common.ExplorerLink
{
    using System;
    using BizLogic;
    using ServerConstants;

    /// <summary>
    /// Represents an explorer link for an initiator.
    /// </summary>
    internal class InitiatorExplorerLink : ExplorerLink
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="InitiatorExplorerLink" /> class.
        /// </summary>
        /// <param name="initiator"> The initiator. </param>
        /// <param name="server"> The server. </param>
        public InitiatorExplorerLink( BLInitiator initiator, IServer server )
            : this( initiator, initiator.Name, server, true )
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="InitiatorExplorerLink" /> class.
        /// </summary>
        /// <param name="initiator"> The initiator. </param>
        /// <param name="value"> The value. </param>
        /// <param name="server"> The server. </param>
        /// <param name="showLink"> Flag whether the link should be shown. </param>
        public InitiatorExplorerLink( BLInitiator initiator, IComparable value, IServer server, bool showLink = true )
            : base( GetExplorerByInitiatorType( initiator.Type, server ), new BLGUID( initiator.Guid, server ), value, initiator.Face, showLink )
        {
        }

        /// <summary>
        /// Maps an initiator type to an explorer name. Clan initiators open the club explorer, and
        /// an unknown type gives an empty name, so the link stays hidden.
        /// </summary>
        private static string GetExplorerByInitiatorType( BLBaseGUID initiatorType, IServer server )
        {
            // Initiator types are per-server constants, so the comparison must use the same server
            // the GUID is built with.
            BLInitiatorTypes initiatorTypes = SessionDataCache.Instance[ server ].Constants.InitiatorTypes;
            if ( initiatorTypes.Affiliate.Equals( initiatorType ) )
            {
                return "WebmasterExplorer";
            }

            if ( initiatorTypes.Agent.Equals( initiatorType ) )
            {
                return "AgentExplorer";
            }

            if ( initiatorTypes.Player.Equals( initiatorType ) )
            {
                return "PlayerExplorer";
            }

            if ( initiatorTypes.Clan.Equals( initiatorType ) )
            {
                return "ClubExplorer";
            }

            return string.Empty;
        }
    }
}
