/*
 * An extension that builds a CurrentContest from a TCurrentContest transport, copying its GUID,
 * finish date and name. The status GUID is mapped to an enum through the contest-status table in
 * the cached constants of the given server.
 */
namespace Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings.Transport
{
	using BizLogic;
	using ServiceManager.Reports.Common;
	using Reports.Games.ClubGames.Poker.History.Leaderboards.LeaderboardsList;
	using TransportLayer;

	internal static class CurrentContestTransportConverter
	{
		public static CurrentContest Create(this TCurrentContest transport, IServer server)
		{
			return new CurrentContest(transport.guid.GetBaseGUID(), transport.finishDate.GetDateTime(), transport.name, new ContestStatusEnumConverter(SessionDataCache.Instance[server].Constants.ContestStatuses).CreateEnum(transport.status.GetBaseGUID()));
		}
	}
}
