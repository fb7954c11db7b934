/*
 * Copies the server's e-mail template type numbers into BLBaseGUID ids, each built once at
 * construction with 0 as its first part. They cover approved and failed deposits for agents and
 * for players, and mass mail to players and to webmasters.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Common.ServerConstants
{
    /// <summary>
    /// Ids of the e-mail template types that the client picks templates for.
    /// </summary>
    public class BLEmailTemplateTypes
    {
        public BLEmailTemplateTypes(TEmailTemplateTypes types)
        {
            // A null types argument throws here, before any id is set.
            AgentDepositApproved = new BLBaseGUID(0, types.agentDepositApproved);
            AgentDepositFailed = new BLBaseGUID(0, types.agentDepositFailed);
            PlayerDepositApproved = new BLBaseGUID(0, types.playerDepositApproved);
            PlayerDepositFailed = new BLBaseGUID(0, types.playerDepositFailed);
            MassPlayer = new BLBaseGUID(0, types.massPlayer);
            MassWebmaster = new BLBaseGUID(0, types.massWebmaster);
        }

        public BLBaseGUID AgentDepositApproved { get; }
        public BLBaseGUID AgentDepositFailed { get; }
        public BLBaseGUID PlayerDepositApproved { get; }
        public BLBaseGUID PlayerDepositFailed { get; }
        public BLBaseGUID MassPlayer { get; }
        public BLBaseGUID MassWebmaster { get; }
    }
}
