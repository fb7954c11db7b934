/*
 * Narrows the server-wide opponent statistics report. It publishes the base filter's protected
 * Login and Nickname upload filters as Players and Nicknames. Both properties read and write the
 * base storage directly, so the base GetTransport sends whatever is set here. GetOrderProperties
 * fixes the order in which the filter fields are shown.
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
    internal class ServerTournamentOpponentStatisticsFilter : TournamentOpponentStatisticsFilter
    {
        public ServerTournamentOpponentStatisticsFilter()
        { }

        public ServerTournamentOpponentStatisticsFilter(IServer server) : base(server)
        { }

        public ServerTournamentOpponentStatisticsFilter(SerializationInfo si, StreamingContext ctx) : base(si, ctx)
        { }

        [FilterCategory]
        [DisplayText("Players")]
        [EditMaskString(EditMaskKeys.BasicLevel1)]
        [UploadFilterDataText("logins")]
        public UploadFilterData<string> Players
        {
            get { return Login; }
            set { Login = value; }
        }

        [FilterCategory]
        [DisplayText("Nicknames")]
        [EditMaskString(EditMaskKeys.BasicLevel1)]
        [UploadFilterDataText("nicknames")]
        public UploadFilterData<string> Nicknames
        {
            get { return Nickname; }
            set { Nickname = value; }
        }

        /// <summary>
        /// Same order as the player filter, with Players and Nicknames in the login and nickname
        /// slots.
        /// </summary>
        public override string[] GetOrderProperties()
        {
            return new[]
            {
                nameof(DatePeriod), nameof(Wallets), nameof(GameType), nameof(Players), nameof(Nicknames),
                nameof(GamesTogether), nameof(RoiPositive), nameof(RoiImproved), nameof(CollectiveRoiImproved),
                nameof(SameIp), nameof(SameCountry), nameof(RegisteredSimultaneously)
            };
        }
    }
}
