/*
 * Report column descriptor for TournamentPlayerNickName values. It formats them with
 * TournamentPlayerNickNameValueFormatter and marks the column as HTML, to match the color markup
 * that formatter emits.
 */
using Com.Torsatra.ServiceManager.Reports.Base.Property;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.History.Common
{
    internal class TournamentPlayerNickNamePropertyDescriptor : ReportPropertyDescriptor<TournamentPlayerNickName>
    {
        public TournamentPlayerNickNamePropertyDescriptor()
        {
            this.HasValueFormatter<TournamentPlayerNickNameValueFormatter>();
            AsHtml();
        }
    }
}
