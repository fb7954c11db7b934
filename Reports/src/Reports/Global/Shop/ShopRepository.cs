/*
 * Thin wrapper over the shop service calls for products. Each method builds its arguments,
 * converting them to transport form where needed, and starts SimplifiedServiceCall.AsyncCallTask
 * with a method id for the given server. Results come back as AsyncCallEventArgs, and only
 * GetProduct reshapes them.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Shop.Products;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Shop.Products.PriceTypes;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Shop.Products.ProductTypes;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Shop.Products.Transport;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Shop.Properties;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Shop;

internal class ShopRepository : BaseRepository
{
    public ShopRepository(IServer server) : base(server)
    {
    }

    public Task<AsyncCallEventArgs> SetProduct(Product product)
    {
        // The editable Product is converted to its transport form before it is sent.
        var transport = ProductTransportConverter.ConvertToTransport(product, server);
        return SimplifiedServiceCall.AsyncCallTask(MethodIdCM.SET_PRODUCT, server, new object[] { transport },
            typeof(ProductReport));
    }

    public async Task<AsyncCallEventArgs> GetProduct(BLBaseGUID id)
    {
        // The server returns ProductTransportConverter objects. When loading fails, the original
        // event args are returned unchanged.
        var e = await SimplifiedServiceCall.AsyncCallTask(MethodIdCM.GET_PRODUCT_FOR_EDIT, server,
            new object[] { id }, typeof(ProductTransportConverter));
        if (!e.IsLoaded)
            return e;
        // Each converter is unwrapped to its Product, and a new args object is built that keeps
        // the changed objects, total records and query id.
        var converters = e.Objects.Cast<ProductTransportConverter>().Select(converter => converter.Product).ToList();
        return new AsyncCallEventArgs(converters, e.ChangedObjects, e.TotalRecords, e.QueryId);
    }

    public Task<AsyncCallEventArgs> UpdateProductStatus(IReadOnlyCollection<BLBaseGUID> ids, ProductStatus status)
    {
        // All ids share one status value and go in a single call, so one request changes every
        // selected product.
        var args = new UpdateProductStatusArgs(ids, status);
        var transport = UpdateProductStatusArgsTransportConverter.ConvertToTransport(args, server);
        return SimplifiedServiceCall.AsyncCallTask(MethodIdCM.UPDATE_PRODUCT_STATUS, server, new object[] { transport },
            typeof(ProductReport));
    }

    public Task<AsyncCallEventArgs> DeleteProducts(IReadOnlyCollection<BLBaseGUID> ids)
    {
        // The ids are packed into one guid array argument, so a single call deletes them all.
        return SimplifiedServiceCall.AsyncCallTask(MethodIdCM.DELETE_PRODUCTS, server,
            new object[] { TLConverter.PrepareGuidArray(ids) }, typeof(ProductReport));
    }
}
