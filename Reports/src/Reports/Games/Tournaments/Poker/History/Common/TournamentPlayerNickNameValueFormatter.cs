/*
 * Turns a nickname into report cell text, adding the entry number in gray markup from the second
 * entry on. The report overload ignores its context and defers to the static overload.
 */
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Base.Property.Formatters;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.History.Common
{
    internal class TournamentPlayerNickNameValueFormatter : StringValuePropertyFormatter<TournamentPlayerNickName>
    {
        public override string Format(TournamentPlayerNickName tournamentPlayerNickName, BLReportBase context)
        {
            return Format(tournamentPlayerNickName);
        }

        public static string Format(TournamentPlayerNickName tournamentPlayerNickName)
        {
            // A null Entry compares false with 1, so both null and entry 1 give the bare nickname.
            // For example, nickname "player" with entry 3 gives "player <color=gray>#3</color>".
            if (tournamentPlayerNickName.Entry > 1)
            {
                var entryString = string.Format("#{0}", tournamentPlayerNickName.Entry);
                entryString = string.Format("<color=gray>{0}</color>", entryString);
                return tournamentPlayerNickName.NickName + " " + entryString;
            }

            return tournamentPlayerNickName.NickName;
        }
    }
}
