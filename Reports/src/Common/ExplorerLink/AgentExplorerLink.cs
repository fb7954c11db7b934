namespace Com.Torsatra.ServiceManager.Reports.Common.ExplorerLink
{
    using System;
    using BizLogic;
    using Reports.Users.Agent.PersonalInfo;
    using Reports.Users.Common;

    /// <summary>
    /// Represents an explorer link for an agent.
    /// </summary>
    internal class AgentExplorerLink : ExplorerLink
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="AgentExplorerLink" /> class.
        /// </summary>
        /// <param name="guid"> The unique identifier. </param>
        /// <param name="value"> The value. </param>
        public AgentExplorerLink( BLGUID guid, IComparable value )
            : base( "AgentExplorer", guid, value )
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="AgentExplorerLink" /> class.
        /// </summary>
        /// <param name="guid"> The unique identifier. </param>
        /// <param name="value"> The value. </param>
        /// <param name="face"> The face. </param>
        private AgentExplorerLink( BLGUID guid, IComparable value, string face )
            : base( "AgentExplorer", guid, value, face, true )
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="AgentExplorerLink" /> class.
        /// </summary>
        /// <param name="agent"> The agent information. </param>
        public AgentExplorerLink( BLAgentInfo agent )
            : this( agent, agent.Login )
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="AgentExplorerLink" /> class.
        /// </summary>
        /// <param name="agent"> The agent information. </param>
        /// <param name="value"> The value. </param>
        public AgentExplorerLink( BLAgentInfo agent, IComparable value )
            : this( agent.Guid, value, agent.Network )
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="AgentExplorerLink" /> class.
        /// </summary>
        /// <param name="agent"> The personal info of the agent. </param>
        /// <param name="value"> The value. </param>
        public AgentExplorerLink( BLAgentPersonal agent, IComparable value )
            : this( agent.Guid, value, agent.Face.SelectedItem )
        {
        }
    }
}
