/*
 * Turns one play limit list item from the server into read-only display values. Dictionary ids
 * become names, arrays become comma-separated text, and the change time and changer are converted.
 * All of this happens once in the constructor, where DictionaryName and Names resolve ids through
 * the server dictionaries, and the attributed properties are what the report grid shows.
 */
using System;
using System.Linq;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.PlayLimits
{
    /// <summary>
    /// One simultaneous play limit of the list: how many games of the kinds named a player of the
    /// groups named may play at once from the clients named, and who changed it last.
    /// </summary>
    [ClassVersion("1.0")]
    internal class PlayLimitReport : BLReportBase
    {
        protected PlayLimitReport(TPlayLimitListItem transport, IServer server)
            : base(transport, server)
        {
            Name = transport.name;
            IsDefault = transport.defaultLimit;
            GameType = DictionaryName(DictionariesEnum.DYID_PLAY_LIMITS_GAME_TYPE, transport.gameType);
            Games = Names(DictionariesEnum.DYID_PLAY_LIMITS_GAME_META_TYPE, transport.game);
            Clients = Names(DictionariesEnum.DYID_PLAY_LIMITS_CLIENT_GROUP, transport.client);
            // A null array from the server is treated as empty, so the column becomes an empty
            // string instead of throwing; seats, games and clients are handled the same way.
            PlayerGroups = string.Join(", ", (transport.playerGroups ?? new TPlayerGroupName[0]).Select(group => group.name));
            Limit = transport.limit;
            // For example, seats 6 and 9 give "6, 9".
            Seats = string.Join(", ", transport.seats ?? new int[0]);
            LastChanged = TLConverterBase.GetDateTimeNullable(transport.lastChanged);
            // When no changer is sent, this column stays null.
            LastChanger = transport.lastChanger?.GetInitiator().Name;
        }

        protected PlayLimitReport()
        {
        }

        private string DictionaryName(string dictionaryId, TGuid id)
        {
            BLBaseGUID key = TLConverterBase.GetBaseGUID(id);
            // Yields null when the id does not convert to a key or the dictionary has no entry for
            // it, so an unknown id shows as a blank instead of throwing.
            return key != null && ServerDictionaries.GetDictionary(dictionaryId).TryGetValue(key, out string name) ? name : null;
        }

        private string Names(string dictionaryId, TGuid[] ids)
        {
            // string.Join writes a null name as empty, so for two ids where only the first is
            // known the text is that name followed by ", ".
            return string.Join(", ", (ids ?? new TGuid[0]).Select(id => DictionaryName(dictionaryId, id)));
        }

        [CommonCategory]
        [DisplayText("Name")]
        public string Name { get; }

        [CommonCategory]
        [DisplayText("Default")]
        public bool IsDefault { get; }

        [CommonCategory]
        [DisplayText("Game type")]
        public string GameType { get; }

        [CommonCategory]
        [DisplayText("Games")]
        public string Games { get; }

        [CommonCategory]
        [DisplayText("Clients")]
        public string Clients { get; }

        [CommonCategory]
        [DisplayText("Player groups")]
        public string PlayerGroups { get; }

        [CommonCategory]
        [DisplayText("Limit")]
        public int Limit { get; }

        [CommonCategory]
        [DisplayText("Seats")]
        public string Seats { get; }

        [CommonCategory]
        [DisplayText("Last changed")]
        [DisplayFormatString("g")]
        public DateTime? LastChanged { get; }

        [CommonCategory]
        [DisplayText("Last changed by")]
        public string LastChanger { get; }

        public override string GetCaption()
        {
            return "Simultaneous play limits";
        }
    }
}
