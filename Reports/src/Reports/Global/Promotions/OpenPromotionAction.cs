/*
 * Report action that opens the promotion behind a selected row. CheckActionState maps the row's
 * promotion type to a permission and enables the action only when that permission is held. Execute
 * passes the row's promotion data to OpenPromotionActionLogic, which picks an editor for the same
 * groups of types. Both methods cast the selection to IPromotion. The type groups here and in the
 * logic class must stay in step, or a row could be enabled and still open nothing.
 */
using System;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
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
using Com.Torsatra.ServiceManager.ReportsBase.Permissions;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Promotions
{
    /// <summary>
    /// Action for getting promotions.
    /// </summary>
    class OpenPromotionAction : SingleSelectionAction
    {
        #region Methods
        #region Overrides
        /// <summary>
        /// Permission for action.
        /// </summary>
        protected override string Permission => "Open promotion";

        /// <summary>
        /// Action caption.
        /// </summary>
        /// <returns> Action caption. </returns>
        public override string GetCaption()
        {
            return "Open promotion";
        }

        protected override ActionState CheckActionState(BLBase selectedObject)
        {
            // The base checks run first, and any state other than Enabled is returned unchanged.
            // The promotion type is looked up only for a selection that is otherwise usable.
            var state = base.CheckActionState(selectedObject);
            if (state != ActionState.Enabled)
            {
                return state;
            }
            var promotionType = ((IPromotion)selectedObject).PromoTypeId;
            var server = selectedObject.Server;
            // Types are compared with the promo type constants that SessionDataCache holds for the
            // row's server.
            var promoTypes = SessionDataCache.Instance[server].Constants.PromoTypes;

            string permission;
            // Each group of types requires its own permission. For example, a row whose type is
            // DepositBonusForFirstDeposit needs "Edit deposit bonus settings (Server Explorer)".
            if (promoTypes.PromotionalCodeDuringRegistration.Equals(promotionType) ||
                promoTypes.PromotionalCodeAsStandaloneForExistingPlayer.Equals(promotionType) ||
                promoTypes.PromotionalCodeTogetherWithDeposit.Equals(promotionType))
            {
                permission = "Edit promotional code (Server Explorer)";
            }
            else if (promoTypes.DepositBonusForFirstDeposit.Equals(promotionType) ||
                     promoTypes.DepositBonusForNextDeposit.Equals(promotionType))
            {
                permission = "Edit deposit bonus settings (Server Explorer)";
            }
            else if (promoTypes.SingleDeposit.Equals(promotionType) ||
                     promoTypes.AccumulativeDeposit.Equals(promotionType) ||
                     promoTypes.ByApi.Equals(promotionType))
            {
                permission = "Edit promotion";
            }
            else if (promoTypes.P2PGiveABonus.Equals(promotionType) ||
                     promoTypes.P2PAccumulativeDeposit.Equals(promotionType) ||
                     promoTypes.P2PEarnedCp.Equals(promotionType))
            {
                permission = "Edit P2P referring settings (Server Explorer)";
            }
            else if (promoTypes.ContestFinalPrize.Equals(promotionType) ||
                     promoTypes.ContestInstantPrize.Equals(promotionType))
            {
                permission = "Edit contest setting";
            }
            else if (promoTypes.LevelBenefit.Equals(promotionType))
            {
                permission = "Manage levels";
            }
            else if (promoTypes.ManualBonus.Equals(promotionType))
            {
                // Manual bonuses need no extra permission and are enabled as soon as the base
                // checks pass.
                return ActionState.Enabled;
            }
            else
            {
                // A type that is not in any group disables the action, so a new promotion type
                // stays disabled until it is added here.
                return ActionState.Disabled;
            }

            // The chosen permission is checked against the row's own server.
            if (PermissionsUtils.Check(permission, server))
            {
                return ActionState.Enabled;
            }

            return ActionState.Disabled;
        }

        /// <summary>
        /// Action execution logic
        /// </summary>
        /// <param name="selectedObject">Selected promotion record.</param>
        /// <param name="controller">Report controller.</param>
        protected override void Execute(BLBase selectedObject, IController controller)
        {
            // Passes the row's raw values as they are. The logic class replaces a null promotion
            // id with the empty GUID.
            var promotion = (IPromotion)selectedObject;
            new OpenPromotionActionLogic(
                    promotion.PromoTypeId,
                    promotion.PromotionId,
                    promotion.DepositCurrency,
                    promotion.DepositPaymentSystem,
                    promotion.ManualBonusSettings,
                    selectedObject.Server,
                    controller.LinksManager)
                .Call();
        }
        #endregion //Overrides
        #endregion //Methods
    }
}
