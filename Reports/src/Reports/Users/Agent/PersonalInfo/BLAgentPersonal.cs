using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.Faces;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Agent.PersonalInfo
{
    /// <summary>
    /// Personal info of an agent: the agent's id and the face (site) the agent belongs to.
    /// </summary>
    internal class BLAgentPersonal : BLBaseSMObject
    {
        public BLAgentPersonal(BLAgentInfo agent)
            : base(agent.Server)
        {
            Guid = agent.Guid;
            Face = new FacesGroupedSingleSelector(SessionDataCache.Instance[agent.Server].FaceConfig, agent.Network);
        }

        public FacesGroupedSingleSelector Face { get; }
    }
}
