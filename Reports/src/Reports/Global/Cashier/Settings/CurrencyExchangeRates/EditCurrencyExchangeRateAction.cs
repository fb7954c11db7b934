/*
 * Adds the "Edit exchange rates" action for a single selected exchange rate row. When the
 * permission check fails, it opens the selected row through OpenObjectManager instead. Otherwise
 * it starts the edit logic for that row's currency.
 */
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.ReportsBase;
using Com.Torsatra.ServiceManager.ReportsBase.Permissions;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.Settings.CurrencyExchangeRates
{
    internal class EditCurrencyExchangeRateAction : SingleSelectionAction
    {
        public override string GetCaption()
        {
            return "Edit exchange rates";
        }

        protected override string Permission {
            get => "Edit currency exchange rates";
        }

        protected override void Execute(BLBase selectedObject)
        {
            IServer server = selectedObject.Server;
            var permissions = GetPermissions();

            if (!PermissionsUtils.Check(permissions, server))
            {
                OpenObjectManager.Instance.OpenObject(selectedObject, true);
                return;
            }

            // The cast assumes the selected object is a BLCurrencyExchangeRateRow.
            new EditCurrencyExchangeRateActionLogic(((BLCurrencyExchangeRateRow) selectedObject).CurrencyId,
                    selectedObject.Server)
                .Call();
        }
    }
}
