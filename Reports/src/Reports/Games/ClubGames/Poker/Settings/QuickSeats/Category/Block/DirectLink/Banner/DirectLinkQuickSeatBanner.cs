/*
 * Banner model that adds an InternalLink to the base banner; the link is set after construction,
 * through an object initializer.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.QuickSeats.Category.Block.Banner;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Tools.Common.InternalLinks;
namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.QuickSeats.Category.Block.DirectLink.Banner;
internal class DirectLinkQuickSeatBanner : QuickSeatBanner
{
    public DirectLinkQuickSeatBanner(BLBaseGUID language, string url)
        : base(language, url)
        => this.InternalLink = this.InternalLink;

    public InternalLink InternalLink { get; set; }
}
