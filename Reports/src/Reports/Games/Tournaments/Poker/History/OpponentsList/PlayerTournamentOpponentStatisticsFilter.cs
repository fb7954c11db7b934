/*
 * Narrows the single-player opponent statistics report. It publishes the base filter's protected
 * Login and Nickname upload filters under opponent-facing names and display texts, without storing
 * anything of its own. Values entered here are the same objects that the base GetTransport
 * converts into the request. GetOrderProperties sets the order of the filter fields.
 */
using System;
using System.Runtime.Serialization;

using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common.UploadFilter;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.History.OpponentsList
{
    [Serializable]
    [Paging]
    [ClassVersion("1.0")]
    internal class PlayerTournamentOpponentStatisticsFilter : TournamentOpponentStatisticsFilter
    {
        public PlayerTournamentOpponentStatisticsFilter()
        { }

        public PlayerTournamentOpponentStatisticsFilter(IServer server) : base(server)
        { }

        public PlayerTournamentOpponentStatisticsFilter(SerializationInfo si, StreamingContext ctx) : base(si, ctx)
        { }

        [FilterCategory]
        [DisplayText("Opponent")]
        [EditMaskString(EditMaskKeys.BasicLevel1)]
        [UploadFilterDataText("logins")]
        public UploadFilterData<string> Opponent
        {
            get { return Login; }
            set { Login = value; }
        }

        [FilterCategory]
        [DisplayText("Opp nickname")]
        [EditMaskString(EditMaskKeys.BasicLevel1)]
        [UploadFilterDataText("nicknames")]
        public UploadFilterData<string> OppNickname
        {
            get { return Nickname; }
            set { Nickname = value; }
        }

        /// <summary>
        /// This is the same field order as the server filter, with Opponent and OppNickname in
        /// place of Players and Nicknames.
        /// </summary>
        public override string[] GetOrderProperties()
        {
            return new[]
            {
                nameof(DatePeriod), nameof(Wallets), nameof(GameType), nameof(Opponent), nameof(OppNickname),
                nameof(GamesTogether), nameof(RoiPositive), nameof(RoiImproved), nameof(CollectiveRoiImproved),
                nameof(SameIp), nameof(SameCountry), nameof(RegisteredSimultaneously)
            };
        }
    }
}
