/*
 * Loads one quick seat category and lets the admin edit its direct-link blocks and add new ones,
 * then saves the whole block list. Load first reads the category's config, then the category with
 * its blocks. Each direct-link block gets an editing view model, listed in Blocks, while every
 * other block is kept as it came. blocksInPlace holds both in the server's order, so Save rebuilds
 * the list with edited blocks where they were and added blocks at the end. Saving is enabled only
 * after a successful load.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;

using DevExpress.Mvvm;

using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.QuickSeats.Category.Block;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.QuickSeats.Category.Block.DirectLink;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.QuickSeats.Category.Block.DirectLink.Banner.View;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.QuickSeats.Category.Block.DirectLink.View;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.QuickSeats.Category.Block.View;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Tools.Common.InternalLinks.View;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common.Rules;
using Com.Torsatra.ServiceManager.UIComponents.WPF;
namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.QuickSeats.Category.View;
/// <summary>
/// The blocks of one quick seat category, saved together: the direct-link blocks are edited
/// and added here; the other blocks, which have no editor, are sent back as they came, in their places.
/// </summary>
internal class QuickSeatCategoryViewModel : AsyncSaveViewModel, IAsyncLoadViewModel
{
    private readonly BLBaseGUID categoryId;
    private readonly QuickSeatCategoryInitService quickSeatCategoryInitService;
    private readonly QuickSeatCategoryService quickSeatCategoryService;
    /// <summary>
    /// One messenger is passed to every direct-link block view model and its content view model, so
    /// they all share one channel inside this editor.
    /// </summary>
    private readonly IMessenger messenger = new Messenger();
    /// <summary>
    /// Holds editable view models and untouched model blocks together, in order; Save tells them
    /// apart by type. Example: a server list [TableList A, DirectLink B, TournamentList C] becomes
    /// [A, viewModel B, C]. Adding a block appends viewModel D, and saving sends [A, B edited, C,
    /// D].
    /// </summary>
    private readonly List<object> blocksInPlace = new List<object>();
    private QuickSeatCategory quickSeatCategory;
    private QuickSeatInitData quickSeatInitData;
    private QuickSeatBlocksData quickSeatBlocksData;
    private QuickSeatBlockViewModel selectedBlock;

    public QuickSeatCategoryViewModel(BLBaseGUID categoryId, QuickSeatCategoryInitService quickSeatCategoryInitService,
        QuickSeatCategoryService quickSeatCategoryService)
    {
        this.categoryId = categoryId;
        this.quickSeatCategoryInitService = quickSeatCategoryInitService;
        this.quickSeatCategoryService = quickSeatCategoryService;
        // Save reads quickSeatCategory, which stays null until Load succeeds, so saving starts
        // disabled.
        this.SaveEnabled = false;
        // quickSeatCategory is checked first. Load sets it only after quickSeatInitData, so the
        // config read never meets a null init data.
        this.AddDirectLinkBlockCommand = new DelegateCommand(this.AddDirectLinkBlock,
            () => this.quickSeatCategory != null && this.quickSeatInitData.QuickSeatCategoryConfig.AllowedBlockTypes.Contains(QuickSeatBlockType.DirectLink));
    }

    public string CategoryName { get; private set; }

    public ObservableCollection<QuickSeatBlockViewModel> Blocks { get; } = new ObservableCollection<QuickSeatBlockViewModel>();

    public QuickSeatBlockViewModel SelectedBlock
    {
        get => this.selectedBlock;
        set => this.SetPropertyValue(ref this.selectedBlock, value);
    }

    /// <summary>
    /// Adds an inactive direct-link block, offered where the category allows the kind.
    /// </summary>
    public DelegateCommand AddDirectLinkBlockCommand { get; }

    /// <summary>
    /// IsLoading brackets the whole load. If the category data does not load, the name is still
    /// shown, but there are no blocks, saving stays off and adding stays unavailable.
    /// </summary>
    public async Task Load()
    {
        this.IsLoading = true;
        // The init data must be set before any block view model is built, because
        // CreateDirectLinkBlockViewModel passes it to Init.
        this.quickSeatInitData = this.quickSeatCategoryInitService.GetQuickSeatInitData(this.categoryId);
        this.CategoryName = this.quickSeatInitData.QuickSeatCategoryConfig.Name;
        var result = await this.quickSeatCategoryService.GetQuickSeatCategoryData(this.categoryId);
        if (result.IsLoaded)
        {
            this.quickSeatCategory = result.Value.quickSeatCategory;
            this.quickSeatBlocksData = result.Value.quickSeatBlocksData;
            foreach (QuickSeatBlock quickSeatBlock in this.quickSeatCategory.QuickSeatBlocks)
            {
                if (quickSeatBlock is DirectLinkQuickSeatBlock)
                {
                    QuickSeatBlockViewModel blockViewModel = this.CreateDirectLinkBlockViewModel();
                    blockViewModel.SetQuickSeatBlock(quickSeatBlock);
                    this.blocksInPlace.Add(blockViewModel);
                }
                else
                {
                    this.blocksInPlace.Add(quickSeatBlock);
                }
            }

            // Selects the first direct-link block, or none when the category has none.
            this.SelectedBlock = this.Blocks.FirstOrDefault();
            this.SaveEnabled = true;
            // The command's condition depends on fields just set, so it is told to check again.
            this.AddDirectLinkBlockCommand.RaiseCanExecuteChanged();
        }

        this.IsLoading = false;
    }

    /// <summary>
    /// Builds, initialises and lists a direct-link block view model in Blocks. Callers must add it
    /// to blocksInPlace themselves, or Save would drop it. The blocks data is set only by a
    /// successful load, which the add command's condition also requires.
    /// </summary>
    private QuickSeatBlockViewModel CreateDirectLinkBlockViewModel()
    {
        QuickSeatBlockViewModel blockViewModel = new DirectLinkQuickSeatBlockViewModel(
            new DirectLinkQuickSeatBlocksContentViewModel(new InternalLinkViewModelFactory(), this.messenger),
            new AccessRuleSingleSelectionViewModel(),
            this.messenger);
        blockViewModel.Init(QuickSeatBlockType.DirectLink, this.quickSeatInitData);
        blockViewModel.SetData(this.quickSeatBlocksData);
        this.Blocks.Add(blockViewModel);
        return blockViewModel;
    }

    private void AddDirectLinkBlock()
    {
        QuickSeatBlockViewModel blockViewModel = this.CreateDirectLinkBlockViewModel();
        // A newly added block starts inactive.
        blockViewModel.Status = QuickSeatBlockStatus.Inactive;
        this.blocksInPlace.Add(blockViewModel);
        this.SelectedBlock = blockViewModel;
    }

    /// <summary>
    /// Every block is switched into validating and checked. &amp;= and &amp; do not short-circuit,
    /// so all blocks show their errors even after one fails, and the base check always runs too.
    /// </summary>
    public override bool Validate()
    {
        bool valid = true;
        foreach (QuickSeatBlockViewModel blockViewModel in this.Blocks)
        {
            blockViewModel.SetCanValidate(true);
            valid &= blockViewModel.Validate();
        }

        return valid & base.Validate();
    }

    /// <summary>
    /// Edited blocks become model blocks through their own Save, and untouched ones are cast back.
    /// The category's block list is replaced as a whole, then sent to the server, and OnSave gets
    /// the result.
    /// </summary>
    protected override async Task Save()
    {
        this.quickSeatCategory.SetQuickSeatBlocks(this.blocksInPlace
            .Select(block => block is QuickSeatBlockViewModel blockViewModel ? blockViewModel.Save() : (QuickSeatBlock)block)
            .ToList());
        this.OnSave(await this.quickSeatCategoryService.SetQuickSeatCategory(this.quickSeatCategory));
    }
}
