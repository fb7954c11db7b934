/*
 * Holds the state shared by the editors of the different quick seat block kinds, while each
 * subclass supplies the concrete block in CreateQuickSeatBlock. Init sets the kind, the status
 * choices and the banner editor from the init data. SetData hands the access rules to the players
 * filter, SetQuickSeatBlock loads an existing block, and Save returns the edited block.
 * Validation, and the switch that turns it on, are passed on to the banner editor as well.
 */
using System.Collections.Generic;

using DevExpress.Mvvm;

using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.QuickSeats.Category.Block.Banner.View;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common.Rules;
using Com.Torsatra.ServiceManager.UIComponents.WPF;
using Com.Torsatra.ServiceManager.UIComponents.WPF.Validation;
namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.QuickSeats.Category.Block.View;
/// <summary>
/// Editor of one block of a category: its name, status, the players it is shown to (an access
/// rule, or all players) and its banners, one a language.
/// </summary>
internal abstract class QuickSeatBlockViewModel : BaseValidateViewModel
{
    private string name;
    private QuickSeatBlockStatus status;
    private string quickSeatBlockDescription;

    protected QuickSeatBlockViewModel(QuickSeatBannersContentViewModel bannersContentViewModel,
        AccessRuleSingleSelectionViewModel playersFilterViewModel,
        IMessenger messenger)
    {
        this.BannersContentViewModel = bannersContentViewModel;
        this.PlayersFilterViewModel = playersFilterViewModel;
    }

    public QuickSeatBannersContentViewModel BannersContentViewModel { get; }

    public AccessRuleSingleSelectionViewModel PlayersFilterViewModel { get; }

    /// <summary>
    /// None for a block that the server does not hold yet.
    /// </summary>
    public BLBaseGUID BlockId { get; private set; }

    public QuickSeatBlockType QuickSeatBlockType { get; private set; }

    public IReadOnlyDictionary<QuickSeatBlockStatus, string> Statuses { get; private set; }

    public string Name
    {
        get => this.name;
        set => this.SetPropertyValue(ref this.name, value);
    }

    public QuickSeatBlockStatus Status
    {
        get => this.status;
        set => this.SetPropertyValue(ref this.status, value);
    }

    /// <summary>
    /// What kind of block this is, as the server names the kind.
    /// </summary>
    public string QuickSeatBlockDescription
    {
        get => this.quickSeatBlockDescription;
        protected set => this.SetPropertyValue(ref this.quickSeatBlockDescription, value);
    }

    public virtual void Init(QuickSeatBlockType quickSeatBlockType, QuickSeatInitData quickSeatInitData)
    {
        this.QuickSeatBlockType = quickSeatBlockType;
        this.Statuses = quickSeatInitData.Statuses;
        // If the init data has no description for this kind, the enum member's own name is shown
        // instead.
        this.QuickSeatBlockDescription = quickSeatInitData.QuickSeatBlockTypes.TryGetValue(quickSeatBlockType, out string description)
            ? description
            : quickSeatBlockType.ToString();
        this.BannersContentViewModel.Init(quickSeatInitData, quickSeatBlockType);
    }

    public virtual void SetData(QuickSeatBlocksData quickSeatBlocksData)
        => this.PlayersFilterViewModel.SetRules(quickSeatBlocksData.PlayerAccessRules?.Objects);

    public void SetQuickSeatBlock(QuickSeatBlock quickSeatBlock)
    {
        this.BlockId = quickSeatBlock.Id;
        this.Name = quickSeatBlock.Name;
        this.Status = quickSeatBlock.Status;
        this.PlayersFilterViewModel.SelectedRuleId = quickSeatBlock.AccessRule;
        this.BannersContentViewModel.SetBanners(quickSeatBlock.Banners);
    }

    /// <summary>
    /// The block as edited, shown to the players of the chosen rule.
    /// </summary>
    public QuickSeatBlock Save()
    {
        QuickSeatBlock quickSeatBlock = this.CreateQuickSeatBlock();
        // The rule is set after the subclass builds the block, so CreateQuickSeatBlock does not
        // need to set it, and any value it does set is replaced.
        quickSeatBlock.AccessRule = this.PlayersFilterViewModel.SelectedRuleId;
        return quickSeatBlock;
    }

    protected abstract QuickSeatBlock CreateQuickSeatBlock();

    public override void SetCanValidate(bool canValidate)
    {
        base.SetCanValidate(canValidate);
        // Turning validation on or off reaches the banners too, so errors appear in both editors
        // together.
        this.BannersContentViewModel.SetCanValidate(canValidate);
    }

    public override bool Validate()
        => this.BannersContentViewModel.Validate() & base.Validate();

    protected override IEnumerable<ValidationError> ValidateProperty(string propertyName)
    {
        // Nothing is reported until validation is enabled, so a new block, whose name starts null,
        // is not flagged straight away.
        if (this.CanValidate && propertyName == nameof(this.Name) && string.IsNullOrWhiteSpace(this.name))
            yield return new ValidationError("Enter the block's name");
    }
}
