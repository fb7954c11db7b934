/*
 * Wraps a transported game name and table into a view of the casino game definition held in the
 * per-server session cache, exposing its caption, name, table and options.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.Games;
using Com.Torsatra.ServiceManager.TransportLayer;
using System.Collections.Generic;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.Common
{
    class BLGame
    {
        private readonly BLBaseGame game;

        public BLGame(TGameName transport, IServer server)
        {
            // The game definition is resolved once, in the constructor, from the cached casino
            // games dictionary keyed by the transport's game name; the table name is copied from
            // the transport as is.
            game = SessionDataCache.Instance[server].GamesConfig.CasinoGamesDictionary[transport.gameName];
            Table = transport.tableName;
        }

        public string Caption => game.Caption;
        
        public string GameName => game.Name;
        
        public string Table { get; }

        public IReadOnlyList<BLBaseGUID> Options => game.Options;
    }
}
