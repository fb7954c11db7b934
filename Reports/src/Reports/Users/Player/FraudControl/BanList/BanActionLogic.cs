using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.ServerConstants;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.FraudControl.BanList
{
    /// <summary>
    /// Bans players at their table or in their tournament: asks for how long, then sends the ban
    /// of all of them (their game session or tournament player ids) in one call; the reports of
    /// their rows then load again.
    /// </summary>
    internal abstract class BanActionLogic
    {
        private readonly IReadOnlyList<IDataForBunUnbanAction> players;
        private readonly IServer server;

        protected BanActionLogic(IEnumerable<IDataForBunUnbanAction> players, IServer server)
        {
            this.players = players.ToList();
            this.server = server;
        }

        protected abstract MethodId Method { get; }

        /// <summary>
        /// The kind of ban; kick asks for the player to leave at once where the game allows it.
        /// </summary>
        protected abstract BLBaseGUID GetBanType(BLBanTypes banTypes, bool kick);

        protected abstract object CreateArgs(TGuid[] ids, TBanInfo banInfo);

        public async void Call(bool kick)
        {
            int minutes;
            using (var form = new BanPlayerForm(string.Join(", ", players.Select(player => player.PlayerLogin))))
            {
                if (form.ShowDialog() != DialogResult.OK)
                    return;
                minutes = form.Minutes;
            }
            var banInfo = new TBanInfo
            {
                type = GetBanType(SessionDataCache.Instance[server].Constants.BanTypes, kick).CreateTransport(),
                minutes = minutes
            };
            object args = CreateArgs(players.Select(player => player.EntityId.CreateTransport()).ToArray(), banInfo);
            await SimplifiedServiceCall.AsyncCallTask(Method, server, new[] { args }, players.Select(player => player.GetType()).Distinct().ToList());
        }
    }
}
