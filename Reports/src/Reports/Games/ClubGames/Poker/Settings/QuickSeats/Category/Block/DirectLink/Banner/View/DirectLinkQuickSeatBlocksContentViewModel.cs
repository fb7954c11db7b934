/*
 * Content view model for direct-link blocks. Its factory override creates
 * DirectLinkQuickSeatBannerViewModel instances, each with its own InternalLinksSelectionViewModel
 * built from one shared factory. SetData then passes the block's internal-link data to every
 * language's selector.
 */
using System.Linq;

using DevExpress.Mvvm;

using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.QuickSeats.Category.Block.Banner.View;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Tools.Common.InternalLinks.View;
namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.QuickSeats.Category.Block.DirectLink.Banner.View;
internal class DirectLinkQuickSeatBlocksContentViewModel : QuickSeatBannersContentViewModel
{
    private readonly InternalLinkViewModelFactory internalLinkViewModelFactory;

    public DirectLinkQuickSeatBlocksContentViewModel(InternalLinkViewModelFactory internalLinkViewModelFactory, IMessenger messenger)
        : base(messenger)
        => this.internalLinkViewModelFactory = internalLinkViewModelFactory;

    /// <summary>
    /// Each language gets a separate selection view model, so the chosen link can differ per
    /// language.
    /// </summary>
    protected override QuickSeatBannerViewModel CreateLocalizedContentViewModel()
        => new DirectLinkQuickSeatBannerViewModel(new InternalLinksSelectionViewModel(this.internalLinkViewModelFactory), this.Messenger);

    public void SetData(QuickSeatBlocksData quickSeatBlocksData)
    {
        // Cast throws if any view model is not the direct-link type; that holds only while every
        // view model is created through the override above.
        foreach (DirectLinkQuickSeatBannerViewModel bannerViewModel in this.LocalizedContentViewModels.Cast<DirectLinkQuickSeatBannerViewModel>())
            bannerViewModel.InternalLinksSelectionViewModel.SetData(quickSeatBlocksData.InternalLinksData);
    }
}
