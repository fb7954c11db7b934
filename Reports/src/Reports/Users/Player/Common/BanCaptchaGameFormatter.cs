/*
 * Turns a link value describing a game into display text. The switch tests the runtime type of the
 * link's value. Tournament caption data is formatted with the report's server format provider.
 * BanCaptchaTableInfo becomes an optional game session line followed by the table line. Any other
 * value, including null, gives an empty string.
 */
using Com.Torsatra.ServiceManager.Reports.Base.Property.Formatters;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.CaptionData;
using System.Text;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Common;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Common
{
    internal class BanCaptchaGameFormatter : StringValuePropertyFormatter<LinkValue>
    {
        public override string Format(LinkValue game, BLReportBase context)
        {
            StringBuilder builder = new StringBuilder();
            // Type patterns match only non-null values, so a null game.Value falls through both
            // cases and the builder stays empty.
            switch (game.Value)
            {
                case TournamentCaptionData captionData:
                    builder.Append(TournamentCaptionDataObjectFormatter.Format(captionData, context.ServerFormatProvider));
                    break;
                case BanCaptchaTableInfo tableInfo:
                    // Example: with a session id and table name T1 the result is two lines, "Game
                    // session #" plus the short id, then "Table T1"; with a null id only "Table
                    // T1" is produced.
                    if (tableInfo.GameSessionId != null)
                    {
                        builder.AppendLine($"Game session #{tableInfo.GameSessionId.ToShortString()}");
                    }

                    builder.Append($"Table {tableInfo.TableName}");
                    break;
            }
            return builder.ToString();
        }
    }

    /// <summary>
    /// Immutable pair of an optional game session id and a table name, read by the formatter above;
    /// a null session id suppresses the session line.
    /// </summary>
    public class BanCaptchaTableInfo
    {
        public BanCaptchaTableInfo(BLBaseGUID gameSessionId, string tableName)
        {
            GameSessionId = gameSessionId;
            TableName = tableName;
        }

        public BLBaseGUID GameSessionId { get; }
        public string TableName { get; }
    }
}
