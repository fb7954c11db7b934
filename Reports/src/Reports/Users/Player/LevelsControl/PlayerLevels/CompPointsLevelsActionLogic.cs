/*
 * Drives the comp-points levels editor. The constructor fills a shared CompPointsLevelsBean from
 * cached session data and wires Save and the benefit-details callback into it. Call shows the form
 * first and then loads the levels from the server. After loading, every level's bonus settings are
 * merged into one BonusSettingsBean, and their extra data is loaded through
 * SingleBonusSettingsActionLogic. Saving sends all levels back in one call, and the result is
 * reported through both the bean's and this object's OnSave.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Helpers;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.Dictionaries;
using Com.Torsatra.ServiceManager.Reports.Common.Languages;
using Com.Torsatra.ServiceManager.Reports.Common.ServerConstants;
using Com.Torsatra.ServiceManager.Reports.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Promotions.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.LevelsControl.PlayerLevels.Details;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.LevelsControl.PlayerLevels.Transport;
using Com.Torsatra.ServiceManager.ReportsBase.Permissions;
using Com.Torsatra.ServiceManager.Utils;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.LevelsControl.PlayerLevels;

internal class CompPointsLevelsActionLogic
{
    private readonly IServer server;
    private readonly BLConstants constants;
    private readonly CompPointsLevelsBean bean;
    private readonly BLBaseGUID[] promoBonusTypes;

    public Action<bool> OnSave;

    public CompPointsLevelsActionLogic(BLBaseGUID levelId, IServer server)
    {
        this.server = server;
        // Constants, languages and options all come from the per-server session cache, so the
        // cache must already hold this server.
        BLSessionData sessionData = SessionDataCache.Instance[server];
        constants = sessionData.Constants;
        bean = new CompPointsLevelsBean
        {
            SelectedLevelId = levelId,
            Save = Save,
            LevelExpirationTypes = constants.LevelExpirationTypes,
            Languages = sessionData.Languages.OrderBy(language => language.Value.Code).ToDictionary(
                language => language.Key,
                language => language.Value.Code),
            DefaultLanguageId = sessionData.Options.DefaultLanguageId,
            DowngradeLevelRule = sessionData.Options.DowngradeLevelRule,
            WebDocPageUrl = new WebDocPageUrl(server.Url)
        };

        BLBonusSettingTypes typeDictionary = constants.BonusSettingTypes;
        // These are the bonus setting types passed to SingleBonusSettingsActionLogic when the
        // level benefits load.
        promoBonusTypes = new[]
        {
            typeDictionary.FlatAmount,
            typeDictionary.TicketToSettings,
            typeDictionary.TicketToTournament,
            typeDictionary.OfflinePrize,
            typeDictionary.IncludeToGroup,
            typeDictionary.ExcludeFromGroup,
            typeDictionary.RandomPrize
        };

        bean.OpenLevelBenefitDetails = OpenStatistics;
    }

    /// <summary>
    /// The form is shown before the level list is requested. The bean's OnLoad and AfterLoadData
    /// later tell the form when data arrives.
    /// </summary>
    public async Task Call(Action onCancel = null)
    {
        bean.LevelBenefitDetailsEnabled = PermissionsUtils.Check("Level benefit details", server);
        DatePeriodEnumConverter datePeriodConverter = new(constants.DatePeriodIds);
        IDictionary<BLBaseGUID, string> periodNamesDictionary = AllDictionaries.Instance.GetDictionary(
            "DYID_PLAYER_COMP_POINTS_LEVEL_PERIODS", server);
        bean.PeriodNames = datePeriodConverter.ConvertDictionary(periodNamesDictionary);
        bean.OnCancel = onCancel;
        CompPointsLevelsForm form = new(bean, server.Url);
        form.Show();
        AsyncCallEventArgs eventArgs = await SimplifiedServiceCall.AsyncCallTask(
            MethodIdCM.LIST_COMP_POINTS_LEVELS, server,
            typeof(PlayerLevelsTransportConverter));
        await LevelsLoadingCompleted(eventArgs);
    }


    /// <summary>
    /// When loading fails, Levels keeps its previous value, and the loop below treats null as no
    /// levels. OnLoad still runs and receives the failed flag.
    /// </summary>
    private async Task LevelsLoadingCompleted(AsyncCallEventArgs eventArgs)
    {
        if (eventArgs.IsLoaded)
        {
            bean.Levels = GetLevelsSortedByLevelNamesAlphabet(eventArgs);
        }

        bean.BonusSettingsBean = new BonusSettingsBean();
        bean.BonusDictionary = new Dictionary<BLBaseGUID, IReadOnlyList<BLBaseBonusSetting>>();
        List<BLBaseBonusSetting> settings = new();
        foreach (CompPointsLevel level in bean.Levels ?? new List<CompPointsLevel>())
        {
            IReadOnlyList<BLBaseBonusSetting> bonusSettings = level.Benefits.BonusesSettings;
            // Each level's settings are stored under its Id. Two levels with the same Id make Add
            // throw.
            bean.BonusDictionary.Add(level.Id, bonusSettings);
            settings.AddRange(bonusSettings);
        }

        bean.BonusSettingsBean.SetBonusSettings(settings);

        // The settings of all levels are loaded together. The callback stores the loaded flag on
        // the bean and forwards it to the bean's AfterLoadData before OnLoad fires.
        await new SingleBonusSettingsActionLogic(bean.BonusSettingsBean, promoBonusTypes, server)
        {
            AfterLoadData = (loaded) =>
            {
                bean.Loaded = loaded;
                bean.AfterLoadData?.Invoke();
            }
        }.CallAsync(bean.BonusSettingsBean.BonusSettings);
        bean.OnLoad?.Invoke(eventArgs.IsLoaded);
    }
    
    /// <summary>
    /// Orders the names inside each level, not the levels themselves. Each name is placed by its
    /// language's position in bean.Languages, and unknown languages get -1 and go first. For
    /// example, languages [DE, EN, FR] and names [FR, EN] become [EN, FR].
    /// </summary>
    private IReadOnlyList<CompPointsLevel> GetLevelsSortedByLevelNamesAlphabet(AsyncCallEventArgs eventArgs)
    {
        List<BLBaseGUID> languages = bean.Languages.Keys.ToList();
        List<CompPointsLevel> levels = Converters
            .ToGenericList<PlayerLevelsTransportConverter>(eventArgs.Objects)
            .Select(converter => converter.CompPointsLevel).ToList();
        foreach (var level in levels)
        {
            var levelNames = level.CompPointsLevelNames
                .OrderBy(name => languages.FindIndex(language => name.Language.Equals(language)))
                .ToList();
            level.SetLevelNames(levelNames);
        }

        return levels;
    }

    /// <summary>
    /// Reached through bean.Save. It sends every level in bean.Levels, and SavingCompleted handles
    /// the reply.
    /// </summary>
    private void Save()
    {
        SimplifiedServiceCall.AsyncCall(MethodIdCM.UPDATE_COMP_POINTS_LEVELS_AND_RECALCULATE_PLAYERS, server, new object[]
        {
            PlayerLevelsTransportConverter.ConverToTransport(bean.Levels)
        }, typeof(BLCompPointsLevelsReport), SavingCompleted);
    }

    private void SavingCompleted(object sender, AsyncCallEventArgs eventArgs)
    {
        bool isLoaded = eventArgs.IsLoaded;
        bean.OnSave?.Invoke(isLoaded);
        OnSave?.Invoke(isLoaded);
    }

    /// <summary>
    /// Reached through bean.OpenLevelBenefitDetails with a level's name and id.
    /// </summary>
    private void OpenStatistics(string name, BLBaseGUID id)
    {
        new PlayerLevelPayoutDetailsActionLogic(server).Call(name, id);
    }
}
