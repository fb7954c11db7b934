/*
 * Single-selection action that opens the product editor for the selected object's id, on the
 * server that object belongs to.
 */
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.ReportsBase;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Shop.Products;

public class EditProductAction : SingleSelectionAction
{
    protected override string Permission => "Edit product";

    public override string GetCaption()
    {
        return "Edit product";
    }

    protected override void Execute(BLBase selectedObject)
    {
        new ProductActionLogic(selectedObject.Guid, selectedObject.Server).Call();
    }
}
