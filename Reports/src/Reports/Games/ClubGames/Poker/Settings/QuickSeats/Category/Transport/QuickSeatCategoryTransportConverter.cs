/*
 * Converts a quick seat category between the server's transport objects and the editor's model.
 * Inbound, the constructor looks up the category's config in the session data and turns each
 * transport block into a model block. It picks the block's class from its type id. Outbound,
 * ConvertToTransport turns enums back into ids with the same kind of converters. Both directions
 * take their constants from the session data cached for the given server, so that server must be
 * the one the category belongs to.
 */
using System.Linq;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.ServerConstants;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.QuickSeats.Category.Block;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.QuickSeats.Category.Block.Banner.Transport;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.QuickSeats.Category.Block.DirectLink;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.QuickSeats.Category.Transport
{
    /// <summary>
    /// Maps a quick seat category and its blocks between the server's transport types and the
    /// editor's model; the category's config comes from the session data.
    /// </summary>
    internal class QuickSeatCategoryTransportConverter
    {
        protected QuickSeatCategoryTransportConverter(TQuickSeatCategory category, IServer server)
        {
            // The one session data object supplies both the constants for the converters and the
            // category configs for the lookup below.
            BLSessionData sessionData = SessionDataCache.Instance[server];
            BLConstants constants = sessionData.Constants;
            var typeConverter = new QuickSeatBlockTypeEnumConverter(constants.QuickSeatBlockTypes);
            var statusConverter = new QuickSeatBlockStatusEnumConverter(constants.QuickSeatBlockStatuses);
            // The transport guid is the key into the session's category configs. A null blocks
            // array gives a category with no blocks. Each block's type and status ids become enums
            // before the block is built, so the block's class can be chosen from its type.
            QuickSeatCategory = new QuickSeatCategory(sessionData.QuickSeatCategories[TLConverterBase.GetBaseGUID(category.guid)],
                (category.blocks ?? new TQuickSeatBlock[0])
                    .Select(block => CreateQuickSeatBlock(block, typeConverter.CreateEnum(block.type), statusConverter.CreateEnum(block.status),
                        constants.MessageInternalLinkTypes))
                    .ToList());
        }

        public QuickSeatCategory QuickSeatCategory { get; }

        /// <summary>
        /// A direct-link block keeps its banners' links; any other block keeps its filter.
        /// </summary>
        private static QuickSeatBlock CreateQuickSeatBlock(TQuickSeatBlock block, QuickSeatBlockType type, QuickSeatBlockStatus status,
            BLMessageInternalLinkTypes internalLinkTypes)
        {
            // A null banners array becomes an empty one, so both block classes always get a banner
            // list.
            TQuickSeatBanner[] banners = block.banners ?? new TQuickSeatBanner[0];
            // A direct-link block is built without a type, since its class implies it, and without
            // a filter. Every other kind keeps its type and filter and gets plain banners.
            // Direct-link banners also need the internal link types to read their links.
            QuickSeatBlock quickSeatBlock = type.IsDirectLinkType()
                ? new DirectLinkQuickSeatBlock(TLConverterBase.GetBaseGUID(block.guid), block.name, status, banners.CreateDirectLinkBanners(internalLinkTypes))
                : new GamesQuickSeatBlock(TLConverterBase.GetBaseGUID(block.guid), block.name, type, status, banners.CreateQuickSeatBanners(), block.filter);
            // No constructor takes the access rule, so it is set on the built block before it is
            // returned.
            quickSeatBlock.AccessRule = TLConverterBase.GetBaseGUID(block.accessRule);
            return quickSeatBlock;
        }

        public static TQuickSeatCategory ConvertToTransport(QuickSeatCategory category, IServer server)
        {
            BLConstants constants = SessionDataCache.Instance[server].Constants;
            var typeConverter = new QuickSeatBlockTypeEnumConverter(constants.QuickSeatBlockTypes);
            var statusConverter = new QuickSeatBlockStatusEnumConverter(constants.QuickSeatBlockStatuses);
            // The filter is written only for games blocks. For a direct-link block the as-cast
            // gives null, so filter is null. Banners of both kinds go through one
            // ConvertToTransport that takes the internal link types.
            return new TQuickSeatCategory
            {
                guid = TLConverter.PrepareGuid(category.Id),
                blocks = category.QuickSeatBlocks.Select(block => new TQuickSeatBlock
                {
                    guid = TLConverter.PrepareGuid(block.Id),
                    name = block.Name,
                    type = TLConverter.PrepareGuid(typeConverter.CreateId(block.QuickSeatBlockType)),
                    status = TLConverter.PrepareGuid(statusConverter.CreateId(block.Status)),
                    accessRule = TLConverter.PrepareGuid(block.AccessRule),
                    banners = block.Banners.ConvertToTransport(constants.MessageInternalLinkTypes),
                    filter = (block as GamesQuickSeatBlock)?.Filter
                }).ToArray()
            };
        }
    }
}
