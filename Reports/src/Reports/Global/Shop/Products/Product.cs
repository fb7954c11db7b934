/*
 * Editable product model used by the product editor. It holds the target faces, status, price and
 * product properties, and the price and product types. ShopRepository converts it to a transport
 * object when saving.
 */
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Shop.Products.PriceTypes;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Shop.Products.ProductTypes;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Shop.Properties;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Shop.Products;

public class Product : Entity
{
    public Product(BLBaseGUID id) : base(id)
    {
    }

    public IReadOnlyList<string> Faces { get; set; }

    public ProductStatus Status { get; set; }

    public PriceGeneralProperties PriceProperties { get; set; }

    public ProductGeneralProperties ProductProperties { get; set; }

    public PriceType PriceType { get; set; }

    public ProductType ProductType { get; set; }
}
