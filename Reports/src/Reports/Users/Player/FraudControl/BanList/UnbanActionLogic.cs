using System.Collections.Generic;
using System.Linq;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.FraudControl.BanList
{
    /// <summary>
    /// Lifts the bans of players at their table or in their tournament in one call (their game
    /// session or tournament player ids); the reports of their rows then load again.
    /// </summary>
    internal abstract class UnbanActionLogic
    {
        private readonly IReadOnlyList<IDataForBunUnbanAction> players;
        private readonly IServer server;

        protected UnbanActionLogic(IEnumerable<IDataForBunUnbanAction> players, IServer server)
        {
            this.players = players.ToList();
            this.server = server;
        }

        protected abstract MethodId Method { get; }

        protected abstract object CreateArgs(TGuid[] ids);

        public async void Call()
        {
            object args = CreateArgs(players.Select(player => player.EntityId.CreateTransport()).ToArray());
            await SimplifiedServiceCall.AsyncCallTask(Method, server, new[] { args }, players.Select(player => player.GetType()).Distinct().ToList());
        }
    }
}
