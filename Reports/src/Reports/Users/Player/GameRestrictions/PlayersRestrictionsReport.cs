/*
 * Builds one row of the limits report from the server's transport: the player's identity fields
 * come from BLPublicPlayerInfo, and the limit type ids are turned into names once, in the
 * constructor.
 */
using System.Linq;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.Dictionaries;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.GameRestrictions
{
    /// <summary>
    /// One row of the players limits report: a player and the limits set for him.
    /// </summary>
    [ClassVersion("1.0")]
    internal class PlayersRestrictionsReport : BLReportBase
    {
        public PlayersRestrictionsReport(TPlayersRestrictionsReport transport, IServer server)
            : base(transport, server)
        {
            Player = new BLPublicPlayerInfo(transport.player, server);
            var limitTypes = AllDictionaries.Instance.GetDictionary("SYNTH_RESTRICTION_TYPE", server);
            // A null type list gives an empty string; two types give their names joined as "A, B".
            Limits = string.Join(", ", (transport.limitTypes ?? new TGuid[0]).Select(type => limitTypes[TLConverterBase.GetBaseGUID(type)]));
        }

        public BLPublicPlayerInfo Player { get; }

        [CommonCategory]
        [DisplayText("Login")]
        public string Login => Player.Login;

        [CommonCategory]
        [DisplayText("Nickname")]
        public string Nickname => Player.Nickname;

        [CommonCategory]
        [DisplayText("Face")]
        public string Face => Player.Face;

        [CommonCategory]
        [DisplayText("Limits")]
        public string Limits { get; }

        public override string GetCaption()
        {
            return "Player limits";
        }

        public override string[] GetOrderProperties()
        {
            // Sets the column order; these names must stay in step with the properties above.
            return new[] { nameof(Login), nameof(Nickname), nameof(Face), nameof(Limits) };
        }
    }
}
