/*
 * Report action that sets selected products to Disabled. Only products that are Active now are
 * kept, and the rest are sent to the server in one status update after confirmation.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Helpers;
using Com.Torsatra.ServiceManager.ReportsBase;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Shop.Products;

internal class DisableProductAction : SimpleReportAction<ProductReport>
{
    protected override string Permission => "Disable product";

    public override string GetCaption()
    {
        return "Disable product";
    }

    protected override IReadOnlyList<ProductReport> GetExecutableObjects(IEnumerable<ProductReport> objects, IServer server)
    {
        return objects.Where(product => product.Status == ProductStatus.Active).ToList();
    }

    protected override string GetSingleMessage(ProductReport singleObject)
    {
        return "Disable product?";
    }

    protected override string GetMultiMessage(IReadOnlyList<ProductReport> objects)
    {
        return $"Disable {objects.Count} selected products?";
    }

    /// <summary>
    /// As async void, this cannot pass failures to its caller; repository errors are caught and
    /// reported through MessageHelper.
    /// </summary>
    protected override async void Execute(IReadOnlyList<ProductReport> objects, IServer server)
    {
        var guids = objects.Select(product => product.Guid.GetBase()).ToList();
        var repository = new ShopRepository(server);
        try
        {
            await repository.UpdateProductStatus(guids, ProductStatus.Disabled);
        }
        catch (Exception e)
        {
            MessageHelper.ProcessError(e);
        }
    }
}
