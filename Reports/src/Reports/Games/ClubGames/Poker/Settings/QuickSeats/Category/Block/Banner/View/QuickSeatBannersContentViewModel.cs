/*
 * Holds one QuickSeatBannerViewModel per language for a quick-seat block, on top of the shared
 * ContentViewModel base. Init adds the languages and then initialises each banner view model with
 * the block type. SetBanners hands each banner to its language's view model. GetBanners saves only
 * the view models that count as filled. CopyState matches view models across two instances by
 * language ID.
 */
using System.Collections.Generic;
using System.Linq;

using DevExpress.Mvvm;

using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.Localization.View;
using Com.Torsatra.ServiceManager.Utils;
namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.QuickSeats.Category.Block.Banner.View;
internal class QuickSeatBannersContentViewModel : ContentViewModel<QuickSeatBannerViewModel>, ICopyState<QuickSeatBannersContentViewModel>
{
    public QuickSeatBannersContentViewModel(IMessenger messenger)
    {
        this.Messenger = messenger;
    }

    protected IMessenger Messenger { get; }

    /// <summary>
    /// Subclasses override this factory to supply a derived banner view model, reusing the shared
    /// messenger.
    /// </summary>
    protected override QuickSeatBannerViewModel CreateLocalizedContentViewModel()
        => new QuickSeatBannerViewModel(this.Messenger);

    public void Init(QuickSeatInitData quickSeatInitData, QuickSeatBlockType quickSeatBlockType)
    {
        // Localized content must be added before the loop, since the loop initialises only the
        // view models that exist at that point.
        this.AddLocalizedContent(quickSeatInitData.Languages, quickSeatInitData.DefaultLanguageId);

        foreach (QuickSeatBannerViewModel bannerViewModel in this.LocalizedContentViewModels)
            bannerViewModel.Init(quickSeatInitData, quickSeatBlockType);
    }

    public void SetBanners(IReadOnlyList<QuickSeatBanner> banners)
        => this.SetContent(banners, SetBanner);

    private static void SetBanner(QuickSeatBannerViewModel quickSeatBannerViewModel, QuickSeatBanner quickSeatBanner)
        => quickSeatBannerViewModel.SetQuickSeatBanner(quickSeatBanner);

    /// <summary>
    /// Languages that are not filled, as decided by GetFilledLocalizedContentViewModels, produce no
    /// banner.
    /// </summary>
    public IReadOnlyList<QuickSeatBanner> GetBanners()
        => this.GetFilledLocalizedContentViewModels().Select(bannerViewModel => bannerViewModel.Save()).ToList();

    public void CopyState(QuickSeatBannersContentViewModel quickSeatBannersContentViewModel)
    {
        // ToDictionary throws on a duplicate LanguageId in the source, and the indexer below
        // throws if the source lacks a language this instance has.
        IReadOnlyDictionary<BLBaseGUID, QuickSeatBannerViewModel> bannerViewModelByLanguageId =
            quickSeatBannersContentViewModel.LocalizedContentViewModels
                .ToDictionary(quickSeatBannerViewModel => quickSeatBannerViewModel.LanguageId, quickSeatBannerViewModel => quickSeatBannerViewModel);

        foreach (QuickSeatBannerViewModel bannerViewModel in this.LocalizedContentViewModels)
            bannerViewModel.CopyState(bannerViewModelByLanguageId[bannerViewModel.LanguageId]);

        // Copying does not keep order, so the view models are sorted again afterwards.
        this.SortContentViewModels();
    }
}
