/*
 * State shared between CompPointsLevelsActionLogic and the levels form. It holds the loaded data,
 * lookup tables from the session, and callbacks in both directions.
 */
using System;
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Helpers;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.Languages;
using Com.Torsatra.ServiceManager.Reports.Common.ServerConstants;
using Com.Torsatra.ServiceManager.Reports.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Promotions.Common;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.LevelsControl.PlayerLevels;

internal class CompPointsLevelsBean
{
    /// <summary>
    /// Null until a level list loads successfully.
    /// </summary>
    public IReadOnlyList<CompPointsLevel> Levels { get; set; }

    public IReadOnlyDictionary<DatePeriod, string> PeriodNames { get; set; }

    public BLBaseGUID SelectedLevelId { get; set; }

    public BonusSettingsBean BonusSettingsBean { get; set; }

    /// <summary>
    /// Set by the bonus settings load, just before AfterLoadData is invoked.
    /// </summary>
    public bool Loaded { get; set; }

    public Action AfterLoadData;

    /// <summary>
    /// Maps a level Id to that level's bonus settings.
    /// </summary>
    public IDictionary<BLBaseGUID, IReadOnlyList<BLBaseBonusSetting>> BonusDictionary { get; set; }

    public BLLevelExpirationType LevelExpirationTypes { get; set; }
    
    /// <summary>
    /// Maps a language id to its code, ordered by code.
    /// </summary>
    public IReadOnlyDictionary<BLBaseGUID, string> Languages { get; set; }

    public BLBaseGUID DefaultLanguageId { get; set; }
    
    public DowngradeLevelRule DowngradeLevelRule { get; set; }
    
    public bool LevelBenefitDetailsEnabled { get; set; }

    public Action OnCancel;

    /// <summary>
    /// Invoked after the bonus data has loaded, with whether the level list loaded.
    /// </summary>
    public Action<bool> OnLoad;

    /// <summary>
    /// Set by the logic to send all Levels to the server; OnSave then receives the success flag.
    /// </summary>
    public Action Save;
    public Action<bool> OnSave;
    
    public Action<string, BLBaseGUID> OpenLevelBenefitDetails;
    
    public WebDocPageUrl WebDocPageUrl { get; set; }
}
