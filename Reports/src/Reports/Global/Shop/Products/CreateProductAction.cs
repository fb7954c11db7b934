/*
 * Tree action that opens the product editor without a product id, so the editor starts a new
 * product on the chosen server.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.ReportsBase;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Shop.Products;

internal class CreateProductAction : ServerTreeAction
{
    protected override string Permission => "Create product";

    public override string GetCaption()
    {
        return "Create product";
    }

    protected override void Execute(IServer server)
    {
        new ProductActionLogic(server).Call();
    }
}
