/*
 * Report action that deletes selected products in one server call. Only products with no purchases
 * are offered for deletion, and the confirmation text depends on how many remain.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Helpers;
using Com.Torsatra.ServiceManager.ReportsBase;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Shop.Products;

internal class DeleteProductAction : SimpleReportAction<ProductReport>
{
    protected override string Permission => "Delete product";

    public override string GetCaption()
    {
        return "Delete product";
    }

    protected override IReadOnlyList<ProductReport> GetExecutableObjects(IEnumerable<ProductReport> objects, IServer server)
    {
        // Products with any purchases are removed from the set, so a selection of purchased
        // products only leaves nothing to execute.
        return objects.Where(product => product.Purchases == 0).ToList();
    }

    protected override string GetSingleMessage(ProductReport singleObject)
    {
        return "Delete product?";
    }

    protected override string GetMultiMessage(IReadOnlyList<ProductReport> objects)
    {
        return $"Delete {objects.Count} selected products?";
    }

    /// <summary>
    /// Errors are caught and shown here because async void gives the caller no task to observe.
    /// </summary>
    protected override async void Execute(IReadOnlyList<ProductReport> objects, IServer server)
    {
        var guids = objects.Select(product => product.Guid.GetBase()).ToList();
        var repository = new ShopRepository(server);
        try
        {
            await repository.DeleteProducts(guids);
        }
        catch (Exception e)
        {
            MessageHelper.ProcessError(e);
        }
    }
}
