/*
 * One shared instance keeps a rooms list for each server. UpdateRoomsList fetches the rooms with a
 * default TGameRoomFilter and replaces that server's entry, and GetRooms reads it, so a server's
 * rooms appear only after an update has finished.
 */
using System.Collections.Generic;
using System.Linq;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.TransportLayer;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.Settings.Rooms;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Settings.Availability
{
    /// <summary>
    /// The game rooms of each server, kept for the editors that let a machine be put in a room;
    /// UpdateRoomsList reads them again.
    /// </summary>
    internal class RoomsStorage
    {
        private readonly Dictionary<IServer, IReadOnlyList<BLGameRoom>> rooms = new Dictionary<IServer, IReadOnlyList<BLGameRoom>>();

        public static RoomsStorage Instance { get; } = new RoomsStorage();

        public IReadOnlyList<BLGameRoom> GetRooms(IServer server)
        {
            // The lock keeps an update from writing to the dictionary while it is read. A server
            // that was never updated yields an empty array, not null.
            lock (rooms)
                return rooms.TryGetValue(server, out var list) ? list : new BLGameRoom[0];
        }

        public async void UpdateRoomsList(IServer server)
        {
            AsyncCallEventArgs args = await SimplifiedServiceCall.CallAsync(MethodIdCM.GET_GAME_ROOMS_LIST, server, new object[] { new TGameRoomFilter() }, new[] { typeof(BLGameRoom) });
            // On a failed call, the list already stored for the server stays in place.
            if (!args.IsLoaded)
                return;
            lock (rooms)
                rooms[server] = args.Objects.OfType<BLGameRoom>().ToList();
        }
    }
}
