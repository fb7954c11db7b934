using System.Collections.Generic;
using System.Linq;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.QuickSeats.Config
{
    /// <summary>
    /// A quick seat category of the session data: its name and the kinds of block it allows, each
    /// with the fields it may show.
    /// </summary>
    internal class QuickSeatCategoryConfig
    {
        private readonly IReadOnlyList<QuickSeatBlockConfig> blockConfigs;

        public QuickSeatCategoryConfig(TQuickSeatCategoryConfig transport, BLConstants constants)
        {
            var typeConverter = new QuickSeatBlockTypeEnumConverter(constants.QuickSeatBlockTypes);
            var fieldConverter = new QuickSeatBlockFieldEnumConverter(constants.QuickSeatBlockFields);
            Guid = TLConverterBase.GetBaseGUID(transport.guid);
            Name = transport.name;
            blockConfigs = (transport.blockConfigs ?? new TQuickSeatBlockConfig[0])
                .Select(config => new QuickSeatBlockConfig(typeConverter.CreateEnum(config.blockType),
                    (config.enabledFields ?? new TGuid[0]).Select(fieldConverter.CreateEnum).ToList()))
                .ToList();
        }

        public BLBaseGUID Guid { get; }

        public string Name { get; }

        public IReadOnlyList<QuickSeatBlockType> AllowedBlockTypes => blockConfigs.Select(config => config.BlockType).ToList();

        /// <summary>
        /// The config of an allowed kind; a kind that the category does not allow has none.
        /// </summary>
        public QuickSeatBlockConfig GetQuickSeatBlockConfig(QuickSeatBlockType quickSeatBlockType)
        {
            return blockConfigs.First(config => config.BlockType == quickSeatBlockType);
        }
    }
}
