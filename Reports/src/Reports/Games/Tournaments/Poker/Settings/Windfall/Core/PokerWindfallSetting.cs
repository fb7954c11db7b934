/*
 * Converts between the server's windfall setting transport and editable lists of captions,
 * descriptions, tags and a jackpot key. The transport constructor copies the values out and turns
 * null arrays into empty lists. CreateTransport writes the edited values back into that same
 * transport object and returns it, so every other field in it goes back as it arrived.
 */
using System.Collections.Generic;
using System.Linq;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.LocalizedText;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.Settings.Windfall.Core
{
    /// <summary>
    /// A windfall tournament setting as its editor edits it: names, descriptions, tags and the
    /// jackpot it is linked to. Built from the server's setting, it is sent back as it came with
    /// those values changed.
    /// </summary>
    internal class PokerWindfallSetting
    {
        private readonly TPokerWindfallSettings transport;

        public PokerWindfallSetting()
        {
        }

        public PokerWindfallSetting(TPokerWindfallSettings transport, IServer server)
        {
            this.transport = transport;
            Captions = GetTexts(transport.captions);
            Descriptions = GetTexts(transport.descriptions);
            // A null tag array becomes an empty one, so Tags is never null after this constructor.
            Tags = transport.tags ?? new string[0];
            JackpotId = TLConverterBase.GetBaseGUID(transport.jackpotId);
        }

        public IReadOnlyList<BLLocalizedString> Captions { get; set; } = new List<BLLocalizedString>();

        public IReadOnlyList<BLLocalizedString> Descriptions { get; set; } = new List<BLLocalizedString>();

        public IReadOnlyList<string> Tags { get; set; } = new List<string>();

        public BLBaseGUID JackpotId { get; set; }

        public TPokerWindfallSettings CreateTransport()
        {
            transport.captions = Captions.Select(text => text.CreateTransport()).ToArray();
            transport.descriptions = Descriptions.Select(text => text.CreateTransport()).ToArray();
            transport.tags = Tags.ToArray();
            transport.jackpotId = JackpotId.PrepareGuid();
            return transport;
        }

        private static IReadOnlyList<BLLocalizedString> GetTexts(TLocalizedString[] texts)
        {
            // Each server text becomes a localized string keyed by its language GUID, in the same
            // order; for example, two texts in give two entries out. A null array gives an empty
            // list.
            return (texts ?? new TLocalizedString[0])
                .Select(text => new BLLocalizedString(TLConverterBase.GetBaseGUID(text.language)) { Text = text.value })
                .ToList();
        }
    }
}
