/*
 * Turns the transport's game meta type values into read-only ids for casino, poker, Chinese poker,
 * club and remote games. Each id is built once in the constructor with the same first argument, so
 * only the transport value differs between them.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Common.ServerConstants
{
    /// <summary>
    /// Ids of the kinds of games (game meta types).
    /// </summary>
    public class BLGameMetaTypes
    {
        public BLGameMetaTypes(TGameMetaTypes transport)
        {
            Casino = new BLBaseGUID(0, transport.casino);
            Poker = new BLBaseGUID(0, transport.poker);
            ChinesePoker = new BLBaseGUID(0, transport.chinesePoker);
            Club = new BLBaseGUID(0, transport.club);
            Remote = new BLBaseGUID(0, transport.remote);
        }

        public BLBaseGUID Casino { get; }

        public BLBaseGUID Poker { get; }

        public BLBaseGUID ChinesePoker { get; }

        public BLBaseGUID Club { get; }

        public BLBaseGUID Remote { get; }
    }
}
