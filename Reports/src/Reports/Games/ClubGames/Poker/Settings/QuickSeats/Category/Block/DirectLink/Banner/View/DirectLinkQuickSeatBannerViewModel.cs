/*
 * Banner view model for direct-link blocks that adds an internal-link selector to the header,
 * description and image fields of its base. Every override first runs the base step and then
 * applies the same step to InternalLinksSelectionViewModel. Init loads the link types,
 * SetQuickSeatBanner loads the link, CopyState copies the selection, and SetCanValidate enables
 * link validation. Save builds a DirectLinkQuickSeatBanner that includes the selected link.
 */
using System.Collections.Generic;

using DevExpress.Mvvm;

using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.QuickSeats.Category.Block.Banner;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.QuickSeats.Category.Block.Banner.View;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Tools.Common.InternalLinks;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Tools.Common.InternalLinks.View;
using Com.Torsatra.ServiceManager.UIComponents.WPF.Validation;
namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.QuickSeats.Category.Block.DirectLink.Banner.View;
internal class DirectLinkQuickSeatBannerViewModel : QuickSeatBannerViewModel
{
    public DirectLinkQuickSeatBannerViewModel(InternalLinksSelectionViewModel internalLinksSelectionViewModel, IMessenger messenger) : base(messenger)
        => this.InternalLinksSelectionViewModel = internalLinksSelectionViewModel;

    public InternalLinksSelectionViewModel InternalLinksSelectionViewModel { get; }

    public override void Init(QuickSeatInitData quickSeatInitData, QuickSeatBlockType quickSeatBlockType)
    {
        base.Init(quickSeatInitData, quickSeatBlockType);

        this.InternalLinksSelectionViewModel.Init(quickSeatInitData.LinkTypes);
    }

    public override void SetQuickSeatBanner(QuickSeatBanner quickSeatBanner)
    {
        base.SetQuickSeatBanner(quickSeatBanner);

        // The cast throws InvalidCastException if a plain QuickSeatBanner is passed, so callers
        // must supply the direct-link subtype.
        InternalLink internalLink = ((DirectLinkQuickSeatBanner)quickSeatBanner).InternalLink;

        // A null link leaves the selector's current selection unchanged.
        if (internalLink is not null)
            this.InternalLinksSelectionViewModel.SetInternalLink(internalLink);
    } 

    public override void CopyState(QuickSeatBannerViewModel quickSeatBannerViewModel)
    {
        base.CopyState(quickSeatBannerViewModel);

        // The source must also be a DirectLinkQuickSeatBannerViewModel, or this cast throws.
        DirectLinkQuickSeatBannerViewModel directLinkQuickSeatBannerViewModel = (DirectLinkQuickSeatBannerViewModel)quickSeatBannerViewModel;
        this.InternalLinksSelectionViewModel.CopyState(directLinkQuickSeatBannerViewModel.InternalLinksSelectionViewModel);
    }

    public override QuickSeatBanner Save()
    {
        InternalLink internalLink = this.InternalLinksSelectionViewModel.SelectedInternalLinkViewModel.GetLink();

        // Unlike the base Save, the image URL is stored here without checking BannerAvailable,
        // while Header and Description are still nulled when disabled.
        return new DirectLinkQuickSeatBanner(this.LanguageId, this.SourceUrl)
        {
            Header = GetAvailableValue(this.Header, this.HeaderAvailable),
            Description = GetAvailableValue(this.Description, this.DescriptionAvailable),
            InternalLink = internalLink
        };
    }

    public override void SetCanValidate(bool canValidate)
    {
        base.SetCanValidate(canValidate);
        // The link selector is validated whenever canValidate is true, not gated by any field
        // flag.
        this.InternalLinksSelectionViewModel.SetCanValidate(canValidate);
    }

    protected override IEnumerable<ValidationError> GetSummaryValidationErrors()
    {
        // The "Banner link" error comes first, followed by the base's "Image URL" error.
        List<ValidationError> validationErrors = new() { this.GetSummaryValidationError("Banner link") };
        validationErrors.AddRange(base.GetSummaryValidationErrors());

        return validationErrors;
    }
}
