/*
 * Maps play limits between their editable form, PlayLimit, and the server transport, TPlayLimit,
 * and makes the service calls that read, save and delete them. Reading converts each returned
 * transport with Create. Saving converts every limit with CreateTransport and sends them all in
 * one argument object, so the server receives the whole set in a single call.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.Games;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Groups.Common;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.PlayLimits
{
    /// <summary>
    /// Server calls of the simultaneous play limits: all of them read and saved at once for the
    /// editor, one deleted by its id.
    /// </summary>
    internal class PlayLimitRepository : BaseRepository
    {
        public PlayLimitRepository(IServer server) : base(server)
        {
        }

        public async Task<IReadOnlyList<PlayLimit>> GetPlayLimitsForEdit()
        {
            AsyncCallEventArgs result = await SimplifiedServiceCall.AsyncCallTask(MethodIdCM.GET_PLAY_LIMITS_FOR_EDIT, server, new object[0], (IReadOnlyList<System.Type>)null);
            // A failed call returns null rather than an empty list, and any returned object that
            // is not a TPlayLimit is dropped by OfType.
            return result.IsLoaded ? result.Objects.OfType<TPlayLimit>().Select(Create).ToList() : null;
        }

        public async Task<bool> SetPlayLimits(IEnumerable<PlayLimit> playLimits)
        {
            var args = new TSetPlayLimitsArgs { playLimits = playLimits.Select(CreateTransport).ToArray() };
            AsyncCallEventArgs result = await SimplifiedServiceCall.AsyncCallTask(MethodIdCM.SET_PLAY_LIMITS, server, new object[] { args }, (IReadOnlyList<System.Type>)null);
            // Only whether the call loaded is reported; nothing is read back from the result.
            return result.IsLoaded;
        }

        public Task<AsyncCallEventArgs> DeletePlayLimit(BLBaseGUID playLimitId)
        {
            // Unlike the other two calls, this returns the raw call result for the caller to
            // inspect.
            return SimplifiedServiceCall.AsyncCallTask(MethodIdCM.DELETE_PLAY_LIMIT, server, new object[] { playLimitId.PrepareGuid() }, typeof(PlayLimitReport));
        }

        private PlayLimit Create(TPlayLimit transport)
        {
            // Game kinds travel as ids, and this converter turns them into GameMetaType values;
            // CreateTransport uses it the other way round.
            var games = new GameMetaTypeEnumConverter(Constants.GameMetaTypes);
            // Null player groups and seats from the server become empty collections, so the editor
            // never holds null for them.
            return new PlayLimit(transport.guid.GetBaseGUID(), transport.defaultLimit, transport.gameType.GetBaseGUID())
            {
                Name = transport.name,
                Games = TLConverterBase.GetGUIDsList(transport.game).Select(games.CreateEnum).ToList(),
                Clients = TLConverterBase.GetGUIDsList(transport.client).ToList(),
                PlayerGroups = (transport.playerGroups ?? new TPlayerGroupName[0]).Select(group => new BLPlayerGroupName(group, server)).ToList(),
                Limit = transport.limit,
                Seats = transport.seats ?? new int[0]
            };
        }

        private TPlayLimit CreateTransport(PlayLimit playLimit)
        {
            var games = new GameMetaTypeEnumConverter(Constants.GameMetaTypes);
            // PlayerGroups and Seats are enumerated without null checks, so every limit passed in
            // must have both set, as Create and the editor's Add and Copy do.
            return new TPlayLimit
            {
                guid = playLimit.Id.PrepareGuid(),
                defaultLimit = playLimit.IsDefault,
                gameType = playLimit.GameType.PrepareGuid(),
                name = playLimit.Name,
                game = TLConverter.PrepareGuidArray(games.CreateIdsList(playLimit.Games)),
                client = TLConverter.PrepareGuidArray(playLimit.Clients),
                playerGroups = playLimit.PlayerGroups.Select(group => new TPlayerGroupName { guid = group.Guid.PrepareGuid(), name = group.Name }).ToArray(),
                limit = playLimit.Limit,
                seats = playLimit.Seats.ToArray()
            };
        }
    }
}
