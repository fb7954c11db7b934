/*
 * Report action that sets selected products to Active. GetExecutableObjects keeps only products
 * that are Disabled now. The single and multi messages word the confirmation, and Execute sends
 * all remaining ids to the server in one status update.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Helpers;
using Com.Torsatra.ServiceManager.ReportsBase;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Shop.Products;

internal class ActivateProductAction : SimpleReportAction<ProductReport>
{
    protected override string Permission => "Activate product";

    public override string GetCaption()
    {
        return "Activate product";
    }

    protected override IReadOnlyList<ProductReport> GetExecutableObjects(IEnumerable<ProductReport> objects, IServer server)
    {
        return objects.Where(product => product.Status == ProductStatus.Disabled).ToList();
    }

    protected override string GetSingleMessage(ProductReport singleObject)
    {
        return "Activate product?";
    }

    protected override string GetMultiMessage(IReadOnlyList<ProductReport> objects)
    {
        return $"Activate {objects.Count} selected products?";
    }

    /// <summary>
    /// Because this is async void, the caller cannot observe the task, so repository errors are
    /// caught here and shown through MessageHelper rather than escaping.
    /// </summary>
    protected override async void Execute(IReadOnlyList<ProductReport> objects, IServer server)
    {
        var guids = objects.Select(product => product.Guid.GetBase()).ToList();
        var repository = new ShopRepository(server);
        try
        {
            await repository.UpdateProductStatus(guids, ProductStatus.Active);
        }
        catch (Exception e)
        {
            MessageHelper.ProcessError(e);
        }
    }
}
