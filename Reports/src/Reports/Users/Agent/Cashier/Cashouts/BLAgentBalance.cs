/*
 * Read-only agent balance built from a TAgentBalance transport; the constructor converts the money
 * and the guid once. The adjustment service and the cashout approval logic read its Balance.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Agent.Cashier.Cashouts
{
    class BLAgentBalance
    {
        private readonly Money balance;
        private readonly BLBaseGUID guid;

        protected BLAgentBalance(TAgentBalance transport, IServer server)
        {
            balance = TLConverter.GetMoney(transport.balance);
            guid = TLConverterBase.GetBaseGUID(transport.guid);
        }

        public Money Balance => balance;

        public BLBaseGUID Guid => guid;

	}
}
