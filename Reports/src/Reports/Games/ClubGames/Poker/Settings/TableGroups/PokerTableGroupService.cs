/*
 * Loads and saves poker table group settings through the table group repository. It also gathers
 * the lookup data an editor needs: used tags, rake structures and access rules. Both preset
 * loaders start all three loads before awaiting any of them, so the loads run concurrently. They
 * then wait on all three with Task.WhenAll and read each Result, which no longer blocks at that
 * point. The access rules flag is read once in the constructor and gates both access rule loads;
 * when it is off, the rule service is not called.
 */
using System.Linq;
using System.Threading.Tasks;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.CommManagers.DictionaryService;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.RakeStructure;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.Timeouts;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.View.Restrictions;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Common.Tags;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common.Rules;


namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.TableGroups
{
    internal class PokerTableGroupService
    {
        private readonly PokerTableGroupRepository tableGroupRepository;
        private readonly TimeoutsSettingsRepository timeoutsSettingsRepository;
        /// <summary>
        /// Copied once from TableGroupFeatureManagerService at construction, so this instance keeps
        /// the value it saw then for its whole lifetime.
        /// </summary>
        private readonly bool accessRulesFeatureEnabled;
        private readonly AccessRulesService accessRuleService;
        private readonly UsedTagsRepository usedTagsRepository;
        private readonly RakeStructureRepository rakeService;

        public PokerTableGroupService(
            TableGroupFeatureManagerService featureManagerService, 
            AccessRulesService accessRuleService, 
            UsedTagsRepository usedTagsRepository,
            RakeStructureRepository rakeService,
            PokerTableGroupRepository tableGroupRepository, 
            TimeoutsSettingsRepository timeoutsSettingsRepository,
            IServer server)
        {
            Server = server;
            accessRulesFeatureEnabled = featureManagerService.AccessRulesFeatureEnabled;
            this.rakeService = rakeService;
            this.usedTagsRepository = usedTagsRepository;
            this.accessRuleService = accessRuleService;
            this.tableGroupRepository = tableGroupRepository;
            this.timeoutsSettingsRepository = timeoutsSettingsRepository;
        }

        public IServer Server { get; }

        public async Task<CallResult<PokerTableGroupSetting>> GetPokerTableGroupById(BLBaseGUID guid)
        {
            return await tableGroupRepository.GetPokerTableGroupSettingById(guid);
        }

        public async Task<bool> Save(PokerTableGroupSetting setting)
        {
            var result = await tableGroupRepository.SetPokerTableGroupSetting(setting);
            // Only the IsLoaded flag of the repository result reaches the caller; anything else
            // that result carries is dropped here.
            return result.IsLoaded;
        }

        public async Task<PokerTableGroupPresets> LoadPreset()
        {
            var tagsTask = usedTagsRepository.LoadUsedTags();
            var rakeTask = rakeService.GetRakeStructureItems();
            var rulesTask = LoadAccessRules();
            
            // If any of the three tasks faults, awaiting WhenAll rethrows and no presets object is
            // built.
            await Task.WhenAll(tagsTask, rakeTask, rulesTask);
            return new PokerTableGroupPresets
            {
                Tags = tagsTask.Result,
                RakeStructures = rakeTask.Result,
                AccessRules = rulesTask.Result
            };
        }
        
        public async Task<PokerTableGroupPresets> LoadViewPreset(PokerTableGroupSetting setting)
        {
            var tagsTask = usedTagsRepository.LoadUsedTags();
            var rakeTask = rakeService.GetRakeStructureItems();
            // Only the two rules this setting refers to are requested, not the full list that
            // LoadPreset loads; either id may be null.
            var rulesTask = LoadAccessRules(new[] { setting.ReconnectionAccessRuleId, setting.AccessRuleId });
            
            await Task.WhenAll(tagsTask, rakeTask, rulesTask);
            return new PokerTableGroupPresets
            {
                Tags = tagsTask.Result,
                RakeStructures = rakeTask.Result,
                AccessRules = rulesTask.Result
            };
        }
        

        private async Task<ListCallResult<BLAccessRuleItem>> LoadAccessRules()
        {
            if (!accessRulesFeatureEnabled)
            {
                return null;
            }
            
            var callResult = await accessRuleService.LoadAccessRules();
            // A result that did not load becomes an empty list, so the presets never carry
            // partially loaded rules from this path.
            return callResult.IsLoaded ? new ListCallResult<BLAccessRuleItem>(callResult.Objects.ToList()) : ListCallResult<BLAccessRuleItem>.EmptyList;
        }
        
        private async Task<ListCallResult<BLAccessRuleItem>> LoadAccessRules(System.Collections.Generic.IReadOnlyList<BLBaseGUID> accessRuleIds)
        {
            if (!accessRulesFeatureEnabled)
            {
                return ListCallResult<BLAccessRuleItem>.EmptyList;
            }
            
            // Nulls are removed and duplicates are collapsed using BLBaseGUID equality. For
            // example, when AccessRuleId and ReconnectionAccessRuleId hold the same id, that id is
            // requested once.
            var accessRulesIds = accessRuleIds.Where(accessRuleId => accessRuleId != null).Distinct().ToList();
            // With both ids null the list is empty, so the rule service is not called at all.
            if (!accessRulesIds.Any())
            {
                return ListCallResult<BLAccessRuleItem>.EmptyList;
            }

            var callResult = await accessRuleService.LoadAccessRules(accessRulesIds);
            // Same conversion as the parameterless overload: loaded objects are copied into a new
            // list, and anything else becomes the empty list.
            return callResult.IsLoaded ? new ListCallResult<BLAccessRuleItem>(callResult.Objects.ToList()) : ListCallResult<BLAccessRuleItem>.EmptyList;
        }
    }
}
