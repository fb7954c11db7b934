/*
 * View model for a direct-link quick-seat block that extends the generic block view model. It sets
 * a fixed description, forwards block data to its direct-link content view model, and builds a
 * DirectLinkQuickSeatBlock from the saved banners.
 */
using System.Linq;

using DevExpress.Mvvm;

using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.QuickSeats.Category.Block.DirectLink.Banner;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.QuickSeats.Category.Block.DirectLink.Banner.View;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.QuickSeats.Category.Block.View;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common.Rules;
namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.QuickSeats.Category.Block.DirectLink.View;
internal class DirectLinkQuickSeatBlockViewModel : QuickSeatBlockViewModel
{
    public const string BANNER_WITH_DIRECT_LINK = "Banner with direct link";

    public DirectLinkQuickSeatBlockViewModel(DirectLinkQuickSeatBlocksContentViewModel directLinkQuickSeatBlocksContentViewModel,
        AccessRuleSingleSelectionViewModel playersFilterViewModel,
        IMessenger messenger)
        : base(directLinkQuickSeatBlocksContentViewModel, playersFilterViewModel, messenger)
    {
    }

    public override void Init(QuickSeatBlockType quickSeatBlockType, QuickSeatInitData quickSeatInitData)
    {
        base.Init(quickSeatBlockType, quickSeatInitData);

        // Assigned after base.Init, so it replaces any description the base set.
        this.QuickSeatBlockDescription = BANNER_WITH_DIRECT_LINK;
    }

    public override void SetData(QuickSeatBlocksData quickSeatBlocksData)
    {
        base.SetData(quickSeatBlocksData);

        // The cast holds because the constructor passes the base a
        // DirectLinkQuickSeatBlocksContentViewModel as its banners content.
        var directLinkQuickSeatBlocksContentViewModel = (DirectLinkQuickSeatBlocksContentViewModel)this.BannersContentViewModel;
        directLinkQuickSeatBlocksContentViewModel.SetData(quickSeatBlocksData);
    }

    /// <summary>
    /// Cast throws if any saved banner is not a DirectLinkQuickSeatBanner. Unfilled languages are
    /// already left out by GetBanners.
    /// </summary>
    protected override QuickSeatBlock CreateQuickSeatBlock()
        => new DirectLinkQuickSeatBlock(this.BlockId,
                                        this.Name,
                                        this.Status,
                                        this.BannersContentViewModel
                                            .GetBanners()
                                            .Cast<DirectLinkQuickSeatBanner>()
                                            .ToList());
}
