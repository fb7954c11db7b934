/*
 * Edits one language's banner: a header, a description and an image URL held by an embedded
 * LoadImageViewModel. Init reads the block config to decide which of the three fields are enabled.
 * SetQuickSeatBanner and Save then null out any disabled field, so Init must run first; until then
 * every flag is false. IsFilled is recomputed whenever Header, Description or the image URL
 * changes, and the content view model uses it to choose which languages to save.
 */
using System.Collections.Generic;
using System.Linq;

using DevExpress.Mvvm;

using Com.Torsatra.ServiceManager.Reports.Reports.Common.ImageLoader.View;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.Localization.View;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.QuickSeats.Config;
using Com.Torsatra.ServiceManager.UIComponents.WPF.Validation;
using Com.Torsatra.ServiceManager.Utils;
namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.QuickSeats.Category.Block.Banner.View;
internal class QuickSeatBannerViewModel : LocalizedContentViewModel, ICopyState<QuickSeatBannerViewModel>
{
    private string header;
    /// <summary>
    /// The three *Available flags are set only in Init from the block's enabled fields; setting
    /// them does not recompute IsFilled.
    /// </summary>
    private bool headerAvailable;

    private string description;
    private bool descriptionAvailable;

    private bool bannerAvailable;

    public QuickSeatBannerViewModel(IMessenger messenger)
    {
        this.LoadImageViewModel = new LoadImageViewModel(messenger);
        // The LoadImageViewModel instance is the messenger token, so only URL-change messages
        // tagged with this instance's image model reach this handler.
        messenger.Register<SourceUrlChangedMessage>(this, this.LoadImageViewModel, OnSourceUrlChanged);
    }

    public LoadImageViewModel LoadImageViewModel { get; }

    public string Header
    {
        get => this.header;
        set
        {
            if (this.SetPropertyValue(ref this.header, value, nameof(this.Header)))
                this.SetIsFilled();
        }
    }

    private void OnSourceUrlChanged(SourceUrlChangedMessage message)
        => this.SetIsFilled();

    public bool HeaderAvailable
    {
        get => this.headerAvailable;
        private set => this.SetPropertyValue(ref this.headerAvailable, value, nameof(this.HeaderAvailable));
    }

    public string Description
    {
        get => this.description;
        set
        {
            if (this.SetPropertyValue(ref this.description, value, nameof(this.Description)))
                this.SetIsFilled();
        }
    }

    public bool DescriptionAvailable
    {
        get => this.descriptionAvailable;
        private set => this.SetPropertyValue(ref this.descriptionAvailable, value, nameof(this.DescriptionAvailable));
    }

    public bool BannerAvailable
    {
        get => this.bannerAvailable;
        private set => this.SetPropertyValue(ref this.bannerAvailable, value, nameof(this.BannerAvailable));
    }

    protected string SourceUrl 
    {
        get => this.LoadImageViewModel.SourceUrl;
        private set => this.LoadImageViewModel.SourceUrl = value;
    }

    /// <summary>
    /// A disabled field counts as filled, because IsStringFilled returns true when available is
    /// false. For example, Header "  " while enabled and Description disabled gives false OR true,
    /// which is true. The result is true once any field is disabled or holds non-whitespace text.
    /// </summary>
    private void SetIsFilled() 
        => this.IsFilled = IsStringFilled(this.Header, this.HeaderAvailable)
            || IsStringFilled(this.Description, this.DescriptionAvailable)
            || IsStringFilled(this.LoadImageViewModel.SourceUrl, this.BannerAvailable);

    public virtual void Init(QuickSeatInitData quickSeatInitData, QuickSeatBlockType quickSeatBlockType)
    {
        this.LoadImageViewModel.Init(quickSeatInitData.ServerUrl);

        IReadOnlyList<QuickSeatBlockField> quickSeatBlockFields = quickSeatInitData.QuickSeatCategoryConfig.GetQuickSeatBlockConfig(quickSeatBlockType).EnabledFields;
        
        this.HeaderAvailable = quickSeatBlockFields.Contains(QuickSeatBlockField.Header);
        this.DescriptionAvailable = quickSeatBlockFields.Contains(QuickSeatBlockField.Description);
        this.BannerAvailable = quickSeatBlockFields.Contains(QuickSeatBlockField.Banner);
    }

    public virtual void SetQuickSeatBanner(QuickSeatBanner quickSeatBanner)
    {
        // A disabled field is set to null even if the banner carries a value, so a later Save
        // cannot write it back.
        this.Header = GetAvailableValue(quickSeatBanner.Header, this.HeaderAvailable);
        this.Description = GetAvailableValue(quickSeatBanner.Description, this.DescriptionAvailable);

        // When the banner field is disabled, the image URL is left as it was rather than cleared.
        if (this.BannerAvailable)
            this.LoadImageViewModel.SetSourceUrl(quickSeatBanner.Url);
    }

    /// <summary>
    /// Copies only the values, not the availability flags. The URL goes through the SourceUrl
    /// setter straight into the image model instead of SetSourceUrl.
    /// </summary>
    public virtual void CopyState(QuickSeatBannerViewModel quickSeatBannerViewModel)
    {
        this.Header = quickSeatBannerViewModel.Header;
        this.Description = quickSeatBannerViewModel.Description;
        this.SourceUrl = quickSeatBannerViewModel.SourceUrl;
    }

    /// <summary>
    /// The language comes from the base class. Each disabled field is saved as null.
    /// </summary>
    public virtual QuickSeatBanner Save()
        => new QuickSeatBanner(this.LanguageId, GetAvailableValue(this.SourceUrl, this.BannerAvailable))
        {
            Header = GetAvailableValue(this.Header, this.HeaderAvailable),
            Description = GetAvailableValue(this.Description, this.DescriptionAvailable)
        };

    protected static T GetAvailableValue<T>(T value, bool available) where T : class
        => available ? value : null;

    private static bool IsStringFilled(string value, bool available)
        => !available || !string.IsNullOrWhiteSpace(value);

    public override void SetCanValidate(bool canValidate)
    {
        base.SetCanValidate(canValidate);
        // The image URL is validated only when the banner field is enabled, whatever canValidate
        // says.
        this.LoadImageViewModel.SetCanValidate(this.BannerAvailable && canValidate);
    }

    protected override IEnumerable<ValidationError> GetSummaryValidationErrors()
    {
        yield return this.GetSummaryValidationError("Image URL");
    }
}
