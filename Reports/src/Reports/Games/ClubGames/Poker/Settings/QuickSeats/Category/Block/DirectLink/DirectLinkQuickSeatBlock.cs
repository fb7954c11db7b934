/*
 * Quick-seat block of type DirectLink whose per-language banners are DirectLinkQuickSeatBanner.
 * They are stored in a MultiLanguageContent and exposed both as base banners and as a list of
 * their links.
 */
using System.Collections.Generic;
using System.Linq;

using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.Localization;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.QuickSeats.Category.Block.Banner;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.QuickSeats.Category.Block.DirectLink.Banner;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Tools.Common.InternalLinks;
namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.QuickSeats.Category.Block.DirectLink;
internal class DirectLinkQuickSeatBlock : QuickSeatBlock
{
    private readonly MultiLanguageContent<DirectLinkQuickSeatBanner> banners;

    public DirectLinkQuickSeatBlock(BLBaseGUID id, string name, QuickSeatBlockStatus status, IReadOnlyList<DirectLinkQuickSeatBanner> quickSeatBanners)
        : base(id, name, QuickSeatBlockType.DirectLink, status)
        => this.banners = new MultiLanguageContent<DirectLinkQuickSeatBanner>(quickSeatBanners);

    /// <summary>
    /// Exposes the same banners under the base QuickSeatBanner type that QuickSeatBlock requires.
    /// </summary>
    public override IReadOnlyList<QuickSeatBanner> Banners => this.banners.LocalizedContent;

    /// <summary>
    /// Yields one entry per banner in LocalizedContent order, including null when a banner has no
    /// link.
    /// </summary>
    public IReadOnlyList<InternalLink> GetLinks()
        => this.banners.LocalizedContent.Select(banner => banner.InternalLink).ToList();
}
