/*
 * One row of the products list report, built from a TProductListItem sent by the server. The
 * transport constructor turns faces, product and price properties and status into display strings,
 * and also keeps Status as an enum. The activate and disable actions filter on that enum, and the
 * delete action filters on Purchases. GetOrderProperties fixes the column order.
 */
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Shop.Products.Transport;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Shop.Properties;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Shop.Properties.Transport;
using Com.Torsatra.ServiceManager.TransportLayer;
using Com.Torsatra.ServiceManager.Utils;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Shop.Products;

[ClassVersion("1.0")]
internal class ProductReport : BLReportBase
{
    public ProductReport()
    {
    }

    public ProductReport(IServer server) : base(server)
    {
    }

    public ProductReport(TProductListItem transport, IServer server) : base(transport, server)
    {
        // When the base constructor marked the row WithErrors, the remaining properties keep their
        // defaults: null strings, zero Purchases and the default Status.
        if (StatusState == ObjectStatus.WithErrors)
            return;
        // The face list is shown as one comma-separated string.
        Faces = StringUtils.GetCommaSeparatedString(transport.faces);
        Product = ProductPropertiesTransportConverter.Create(transport.productProperties).GetDescription(SessionData);
        Price = PricePropertiesTransportConverter.Create(transport.priceProperties).GetDescription(SessionData);
        Purchases = transport.purchases;
        // The same raw status value is used twice: here it is looked up in the DYID_PRODUCT_STATUS
        // dictionary for display text, and below it is converted to ProductStatus through the
        // session constants.
        StatusName = TLConverter.GetDictionaryValueByKey("DYID_PRODUCT_STATUS",
                                    transport.status, server);
        var statusEnumConverter = new ProductStatusEnumConverter(Constants.ProductStatusIds);
        Status = statusEnumConverter.CreateEnum(transport.status);
    }

    [CommonCategory]
    public string Faces { get; }

    [CommonCategory]
    public string Product { get; }

    [CommonCategory]
    public string Price { get; }

    [CommonCategory]
    public int Purchases { get; }

    [CommonCategory]
    [DisplayText("Status")]
    public string StatusName { get; }

    /// <summary>
    /// Has no CommonCategory attribute and is left out of GetOrderProperties. The activate and
    /// disable actions choose rows by it.
    /// </summary>
    public ProductStatus Status { get; }

    public override string GetCaption()
    {
        return "Products list";
    }

    public override string[] GetOrderProperties()
    {
        // Sets the column order, with the StatusName display text standing in for status.
        return [nameof(Faces), nameof(Product), nameof(Price), nameof(Purchases), nameof(StatusName)];
    }
}
