using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.Dictionaries;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common;
using Com.Torsatra.ServiceManager.Utils;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Promotions.Common
{
    /// <summary>
    /// Drives the bonus settings part of an editor (a promotion, a deposit bonus, a level's
    /// benefits): the kinds of bonus it offers, the settings it shows, and the data they are
    /// described with, loaded once; AfterLoadData tells when that load has ended.
    /// </summary>
    internal class SingleBonusSettingsActionLogic
    {
        private readonly BonusSettingsBean bean;
        private readonly IServer server;

        public Action<bool> AfterLoadData;

        public SingleBonusSettingsActionLogic(BonusSettingsBean bean, IServer server)
            : this(bean, new BLBaseGUID[0], server)
        {
        }

        public SingleBonusSettingsActionLogic(BonusSettingsBean bean, IEnumerable<BLBaseGUID> bonusTypes, IServer server)
        {
            this.bean = bean;
            this.server = server;
            SetAvailablePromoBonusTypes(bonusTypes);
        }

        /// <summary>
        /// The kinds the editor offers, named from the server's bonus setting types.
        /// </summary>
        public void SetAvailablePromoBonusTypes(IEnumerable<BLBaseGUID> bonusTypes)
        {
            GUIDDictionary names = AllDictionaries.Instance.GetDictionary("DYID_BONUS_SETTING_TYPE", server);
            bean.AvailableBonusTypes = bonusTypes.Distinct().ToDictionary(type => type, type => names.TryGetValue(type, out string name) ? name : type.ToString());
        }

        public void Call(IReadOnlyList<BLBaseBonusSetting> bonusSettings)
        {
            _ = CallAsync(bonusSettings);
        }

        /// <summary>
        /// Shows the settings; the level names are asked for the first time only.
        /// </summary>
        public async Task CallAsync(IReadOnlyList<BLBaseBonusSetting> bonusSettings)
        {
            bean.SetBonusSettings(bonusSettings);
            bool loaded = true;
            if (bean.Data == null)
            {
                AsyncCallEventArgs levels = await SimplifiedServiceCall.AsyncCallTask(MethodIdCM.GET_PLAYER_LEVELS_NAMES, server, typeof(BLPlayerLevelNames));
                loaded = levels.IsLoaded;
                bean.Data = new BonusSettingsData(
                    SessionDataCache.Instance[server].Constants.BonusSettingTypes,
                    AllDictionaries.Instance.GetDictionary("DYID_BONUS_SETTING_TYPE", server),
                    loaded ? CollectionUtils.GetFirstElement<BLPlayerLevelNames>(levels.Objects)?.CompPointsLevelNames : null);
            }
            AfterLoadData?.Invoke(loaded);
        }
    }
}
