/*
 * Converts quick-seat banners between the transport type TQuickSeatBanner and the QuickSeatBanner
 * model, in both directions. Each public extension maps a whole collection by calling a private
 * per-item converter, which maps the fields one to one. Language IDs become BLBaseGUID on the way
 * in and are run through TLConverter.PrepareGuid on the way out. The internal link is carried only
 * for DirectLinkQuickSeatBanner, and it uses the same internalLinkTypes value in both directions.
 */
using System.Collections.Generic;
using System.Linq;

using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.QuickSeats.Category.Block.DirectLink.Banner;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Tools.Common.InternalLinks.Transport;
using Com.Torsatra.ServiceManager.TransportLayer;
using ServerConstants = Com.Torsatra.ServiceManager.Reports.Common.ServerConstants;
namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.QuickSeats.Category.Block.Banner.Transport;
internal static class QuickSeatBannerTransportConverter
{
    /// <summary>
    /// Any internalLink on the transport items is dropped here; callers that need links must use
    /// CreateDirectLinkBanners instead.
    /// </summary>
    public static IReadOnlyList<QuickSeatBanner> CreateQuickSeatBanners(this TQuickSeatBanner[] tQuickSeatBanners)
        => tQuickSeatBanners.Select(tQuickSeatBanner => tQuickSeatBanner.CreateQuickSeatBanner()).ToList();

    private static QuickSeatBanner CreateQuickSeatBanner(this TQuickSeatBanner quickSeatBanner)
        => new QuickSeatBanner(quickSeatBanner.language.GetBaseGUID(), quickSeatBanner.url)
        {
            Header = quickSeatBanner.header,
            Description = quickSeatBanner.description
        };

    /// <summary>
    /// The single internalLinkTypes value is passed to every item, so the whole array is read
    /// against one set of link types.
    /// </summary>
    public static IReadOnlyList<DirectLinkQuickSeatBanner> CreateDirectLinkBanners(this TQuickSeatBanner[] tQuickSeatBanners, ServerConstants.BLMessageInternalLinkTypes internalLinkTypes)
        => tQuickSeatBanners.Select(tQuickSeatBanner => tQuickSeatBanner.CreateDirectLinkBanner(internalLinkTypes)).ToList();

    /// <summary>
    /// The link is built from the transport field through Create, the reverse of the
    /// ConvertToTransport call used when saving.
    /// </summary>
    private static DirectLinkQuickSeatBanner CreateDirectLinkBanner(this TQuickSeatBanner quickSeatBanner, ServerConstants.BLMessageInternalLinkTypes internalLinkTypes)
        => new DirectLinkQuickSeatBanner(quickSeatBanner.language.GetBaseGUID(), quickSeatBanner.url)
        {
            Header = quickSeatBanner.header,
            Description = quickSeatBanner.description,
            InternalLink = quickSeatBanner.internalLink.Create(internalLinkTypes)
        };

    /// <summary>
    /// The result is a new array in the same order as the list, so an empty list gives an empty
    /// array.
    /// </summary>
    public static TQuickSeatBanner[] ConvertToTransport(this IReadOnlyList<QuickSeatBanner> quickSeatBanners, ServerConstants.BLMessageInternalLinkTypes internalLinkTypes)
        => quickSeatBanners.Select(item => item.ConvertToTransport(internalLinkTypes)).ToArray();

    private static TQuickSeatBanner ConvertToTransport(this QuickSeatBanner quickSeatBanner, ServerConstants.BLMessageInternalLinkTypes internalLinkTypes)
    {
        var convertedQuickSeatBanner = new TQuickSeatBanner
        {
            language = TLConverter.PrepareGuid(quickSeatBanner.Language),
            header = quickSeatBanner.Header,
            description = quickSeatBanner.Description,
            url = quickSeatBanner.Url
        };

        // The runtime type decides here: a plain banner leaves internalLink at its default, and
        // only the direct-link subclass fills it.
        if (quickSeatBanner is DirectLinkQuickSeatBanner directLinkQuickSeatBanner)
        {
            convertedQuickSeatBanner.internalLink = directLinkQuickSeatBanner.InternalLink.ConvertToTransport(internalLinkTypes);
        }

        return convertedQuickSeatBanner;
    }
}
