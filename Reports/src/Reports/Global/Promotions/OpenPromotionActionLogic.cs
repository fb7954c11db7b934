/*
 * Opens the editor or viewer that matches a promotion type. The constructor stores the promotion's
 * ids, settings, server and links manager, and replaces a null promotion id with the empty GUID.
 * Call compares the type with the server's cached promo type constants and starts the matching
 * action logic. Branches that need a specific promotion first check that the id is not empty and
 * show an error if it is. The deposit bonus, P2P and manual bonus branches open without an id. A
 * type that matches no group does nothing.
 */
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Helpers;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.GUI;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.Settings.BonusRates;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.Settings.PromotionalCodes;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Promotions.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Promotions.Promotions;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Promotions.ViewManualBonus;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Cashier.P2PReferringSettings;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.LevelsControl.PlayerLevels;
using Com.Torsatra.ServiceManager.ReportsBase;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Promotions
{
    class OpenPromotionActionLogic
    {
        #region Fields
        readonly BLBaseGUID promoType;
        readonly BLBaseGUID promotionId;
        readonly BLBaseGUID depositCurrency;
        readonly BLBaseGUID depositPaymentSystem;
        readonly IReadOnlyList<BLBaseBonusSetting> manualBonusSettings;
        readonly IServer server;
        readonly ILinksManager linksManager;
        #endregion

        #region Constructors
        public OpenPromotionActionLogic(
            BLBaseGUID promoType,
            BLBaseGUID promotionId,
            BLBaseGUID depositCurrency,
            BLBaseGUID depositPaymentSystem,
            IReadOnlyList<BLBaseBonusSetting> manualBonusSettings,
            IServer server,
            ILinksManager linksManager)
        {
            this.promoType = promoType;
            // Null becomes EmptyGuid so that EnsurePromotionIdIsNotEmpty can read IsEmpty without
            // a null check.
            this.promotionId = promotionId ?? BLBaseGUID.EmptyGuid;
            this.depositCurrency = depositCurrency;
            this.depositPaymentSystem = depositPaymentSystem;
            this.manualBonusSettings = manualBonusSettings;
            this.server = server;
            this.linksManager = linksManager;
        }
        #endregion //Constructors
        #region Methods
        /// <summary>
        /// Because the method is async void, the caller cannot await it. It returns to the caller
        /// at its first await, so Execute does not wait for the promotional code editor to finish.
        /// </summary>
        public async void Call()
        {
            var promoTypes = SessionDataCache.Instance[server].Constants.PromoTypes;
            if (promoTypes.PromotionalCodeDuringRegistration.Equals(promoType) ||
                promoTypes.PromotionalCodeAsStandaloneForExistingPlayer.Equals(promoType) ||
                promoTypes.PromotionalCodeTogetherWithDeposit.Equals(promoType))
            {
                if (!EnsurePromotionIdIsNotEmpty())
                {
                    return;
                }

                // This is the only branch that awaits; the other action logics are called without
                // waiting.
                await new PromotionalCodeActionLogic(promotionId, OperationType.Edit, server).Call(null, null);
            }
            else if (promoTypes.DepositBonusForFirstDeposit.Equals(promoType) ||
                     promoTypes.DepositBonusForNextDeposit.Equals(promoType))
            {
                // Deposit bonuses are opened by currency and payment system, so there is no
                // promotion id check here. The cast picks the constructor overload that receives
                // null as an IReportContext.
                new AllDepositBonusSettingsActionLogic(depositCurrency, depositPaymentSystem, server, (IReportContext)null).Call(null, null);
            }
            else if (promoTypes.SingleDeposit.Equals(promoType) ||
                     promoTypes.AccumulativeDeposit.Equals(promoType) ||
                     promoTypes.ByApi.Equals(promoType))
            {
                if (!EnsurePromotionIdIsNotEmpty())
                {
                    return;
                }

                new PromotionActionLogic(promotionId, promoType, server).Call(null, null);
            }
            else if (promoTypes.P2PGiveABonus.Equals(promoType) ||
                     promoTypes.P2PAccumulativeDeposit.Equals(promoType) ||
                     promoTypes.P2PEarnedCp.Equals(promoType))
            {
                // P2P types open the referring settings, which need only the server and not the
                // row's ids.
                new PlayerReferringSettingsActionLogic(server).Call(null, null);
            }
            else if (promoTypes.ContestFinalPrize.Equals(promoType) ||
                     promoTypes.ContestInstantPrize.Equals(promoType))
            {
                if (!EnsurePromotionIdIsNotEmpty())
                {
                    return;
                }

                // Contest prizes are edited through the contest settings logic, which is the only
                // one here that also takes the links manager.
                new Contests.Settings.ContestSettingActionLogic(server, linksManager).Edit(promotionId, null, null);
            }
            else if (promoTypes.LevelBenefit.Equals(promoType))
            {
                if (!EnsurePromotionIdIsNotEmpty())
                {
                    return;
                }

                new CompPointsLevelsActionLogic(promotionId, server).Call(null);
            }
            else if (promoTypes.ManualBonus.Equals(promoType))
            {
                // Manual bonuses have no promotion to open, so the bonus settings stored with the
                // row are shown instead.
                new ViewManualBonusActionLogic(server).Call(manualBonusSettings);
            }
        }

        /// <summary>
        /// Returns true for a non-empty id. Otherwise it shows the server message for
        /// PROMOTION_IS_NOT_AVAILABLE and returns false, so the calling branch stops before any
        /// editor opens.
        /// </summary>
        private bool EnsurePromotionIdIsNotEmpty()
        {
            if (!promotionId.IsEmpty)
            {
                return true;
            }
            MessageHelper.ShowErrorMessage(ServerLogicErrors.GetMessage("PROMOTION_IS_NOT_AVAILABLE"));
            return false;
        }
        #endregion //Methods
    }
}
