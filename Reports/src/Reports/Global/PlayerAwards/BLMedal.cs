/*
 * Holds a medal's fields for editing and converts between them and the TMedal transport. The
 * protected constructor reads a transport, and CreateTransport writes one back, sending a null
 * guid when Guid is null. Names and descriptions are kept per language id and become arrays of
 * localized strings.
 */
using System.Collections.Generic;
using System.Linq;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.BizLogic.Interfaces;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.PlayerAwards
{
    /// <summary>
    /// A medal as the create and edit dialogs change it: state, weight, images, type, and its
    /// names and descriptions by language.
    /// </summary>
    class BLMedal : BLReportBase, ITransportable<TMedal>
    {
        /// <summary>
        /// For a new medal, the images and the type stay null and both text maps stay empty.
        /// </summary>
        public BLMedal(IServer server)
            : base(server)
        {
        }

        protected BLMedal(TMedal medal, IServer server)
            : base(medal, server)
        {
            Active = medal.active;
            Weight = medal.weight;
            // The images are always wrapped in ImageData, even when the transport carries no data.
            SmallImage = new ImageData(medal.smallimageData);
            BigImage = new ImageData(medal.bigimageData);
            // A null transport type gives a null MedalType.
            MedalType = medal.medalType?.GetBaseGUID();
            Names = ToDictionary(medal.names);
            Descriptions = ToDictionary(medal.descriptions);
        }

        public bool Active { get; set; }

        public int Weight { get; set; }

        public ImageData SmallImage { get; set; }

        public ImageData BigImage { get; set; }

        public BLBaseGUID MedalType { get; set; }

        /// <summary>
        /// Get-only, so the maps are filled or changed in place and never replaced.
        /// </summary>
        public IDictionary<BLBaseGUID, string> Names { get; } = new Dictionary<BLBaseGUID, string>();

        public IDictionary<BLBaseGUID, string> Descriptions { get; } = new Dictionary<BLBaseGUID, string>();

        public TMedal CreateTransport()
        {
            return new TMedal
            {
                guid = Guid == null ? null : TLConverter.PrepareGuid(Guid),
                active = Active,
                weight = Weight,
                smallimageData = SmallImage?.Content,
                bigimageData = BigImage?.Content,
                medalType = TLConverter.PrepareGuid(MedalType),
                names = ToTransport(Names),
                descriptions = ToTransport(Descriptions)
            };
        }

        static Dictionary<BLBaseGUID, string> ToDictionary(TLocalizedString[] texts)
        {
            // A null array gives an empty map. ToDictionary throws ArgumentException when two
            // texts share a language.
            return (texts ?? new TLocalizedString[0]).ToDictionary(text => text.language.GetBaseGUID(), text => text.value);
        }

        static TLocalizedString[] ToTransport(IDictionary<BLBaseGUID, string> texts)
        {
            // The order of the array follows the map's enumeration order.
            return texts.Select(text => new TLocalizedString { language = TLConverter.PrepareGuid(text.Key), value = text.Value }).ToArray();
        }
    }
}
