using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Common.Games
{
    /// <summary>
    /// A game of a remote system, known by its id; casino games are told apart from the others.
    /// </summary>
    public class BLRemoteGame : BLBaseGame
    {
        public BLRemoteGame(TRemoteGame game)
            : base(game)
        {
            Guid = TLConverterBase.GetBaseGUID(game.guid);
            Casino = game.casino;
        }

        public BLBaseGUID Guid { get; }

        public bool Casino { get; }
    }
}
