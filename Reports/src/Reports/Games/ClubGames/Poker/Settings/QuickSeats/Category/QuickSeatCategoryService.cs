/*
 * Loads a quick seat category together with the supporting data its blocks need, and saves a
 * category back through the repository. Loading runs in two stages. First the category is fetched;
 * only if it loaded are access rules, used tags and internal link data requested, with the three
 * running in parallel. A failed category load returns an empty result without starting them.
 * Internal link data depends on the category's own direct-link blocks, which is why it can't be
 * requested before the first await.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.QuickSeats.Category.Block;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.QuickSeats.Category.Block.DirectLink;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Common.Tags;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Tools.Common.InternalLinks;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common.Rules;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.QuickSeats.Category
{
    internal class QuickSeatCategoryService
    {
        private readonly QuickSeatRepository quickSeatRepository;
        private readonly UsedTagsRepository usedTagsRepository;
        private readonly AccessRuleRepository accessRulesRepository;
        private readonly InternalLinksDataService internalLinksDataService;
        private readonly SessionContext sessionContext;

        public QuickSeatCategoryService(QuickSeatRepository quickSeatRepository, UsedTagsRepository usedTagsRepository,
            AccessRuleRepository accessRulesRepository,
            InternalLinksDataService internalLinksDataService, SessionContext sessionContext)
        {
            this.quickSeatRepository = quickSeatRepository;
            this.usedTagsRepository = usedTagsRepository;
            this.internalLinksDataService = internalLinksDataService;
            this.accessRulesRepository = accessRulesRepository;
            this.sessionContext = sessionContext;
        }

        public async Task<CallResult<(QuickSeatCategory quickSeatCategory, QuickSeatBlocksData quickSeatBlocksData
            )>> GetQuickSeatCategoryData(BLBaseGUID categoryId)
        {
            var quickSeatCategoryResult = await quickSeatRepository.GetQuickSeatCategory(categoryId);
            // Any unloaded result falls through to CallResult Empty below, so callers must check
            // IsLoaded before reading the tuple.
            if (quickSeatCategoryResult.IsLoaded)
            {
                var constants = sessionContext.Constants;
                // The three tasks are started without awaiting each one, so they overlap.
                // Task.WhenAll then waits for all of them and surfaces any fault before the Result
                // reads.
                var accessRulesTask =
                     accessRulesRepository.LoadRules(constants.UserTypes.Player,
                        constants.UserAccessAreas.QuickSeatPlayersFilter);
                var usedTagsTask = usedTagsRepository.LoadUsedTags();
                var quickSeatCategory = quickSeatCategoryResult.Value;
                var links = GetInternalLinks(quickSeatCategory.QuickSeatBlocks);
                var internalLinkDataTask = internalLinksDataService.GetInternalLinkData(links);
                // Reading Result after WhenAll doesn't block, because all three tasks have
                // completed by then.
                await Task.WhenAll(accessRulesTask, usedTagsTask, internalLinkDataTask);
                var data = new QuickSeatBlocksData
                {
                    PlayerAccessRules = accessRulesTask.Result,
                    Tags = usedTagsTask.Result,
                    InternalLinksData = internalLinkDataTask.Result
                };
                return new CallResult<(QuickSeatCategory quickSeatCategory, QuickSeatBlocksData )>((quickSeatCategory, data));
            }
            
            return CallResult<(QuickSeatCategory quickSeatCategory, QuickSeatBlocksData quickSeatBlocksData
                )>.Empty;
        }

        /// <summary>
        /// Flattens the GetLinks output of every DirectLinkQuickSeatBlock into one list. Other
        /// block types add nothing, so a category without direct-link blocks yields an empty list.
        /// </summary>
        private static IReadOnlyList<InternalLink> GetInternalLinks(IReadOnlyList<QuickSeatBlock> quickSeatBlocks)
        {
            return quickSeatBlocks.Where(quickSeatBlock => quickSeatBlock is DirectLinkQuickSeatBlock)
                .Cast<DirectLinkQuickSeatBlock>()
                .SelectMany(quickSeatBlock => quickSeatBlock.GetLinks())
                .ToList();
        }

        /// <summary>
        /// Passes straight through to the repository, whose bool is the loaded flag of the save
        /// call.
        /// </summary>
        public Task<bool> SetQuickSeatCategory(QuickSeatCategory quickSeatCategory)
        {
            return quickSeatRepository.SetQuickSeatCategory(quickSeatCategory);
        }
    }
}
