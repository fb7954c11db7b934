/*
 * Serializable report filter for the product list, in which the user picks faces, product types,
 * price types and statuses. GetTransport packs these selections into a TProductListFilter for the
 * server. The three list selectors are backed by fields whose attributes name the dictionary each
 * list is filled from. GetOrderProperties returns the filter property names in a fixed order.
 */
using System;
using System.Runtime.Serialization;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.ReportsBase.Selectors;
using Com.Torsatra.ServiceManager.TransportLayer;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.Filters;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Shop.Products
{
  [Serializable]
  [ClassVersion("1.0")]
  internal class ProductReportFilter : BLReportBaseFilter
  {
    [DictionarySelector("DYID_PRODUCT_TYPE", true)]
    private ListSelector productType;
    [DictionarySelector("DYID_PRICE_TYPE", true)]
    private ListSelector priceType;
    [DictionarySelector("DYID_PRODUCT_STATUS", true)]
    private ListSelector status;

    public ProductReportFilter()
    {
    }

    public ProductReportFilter(IServer server)
      : base(server)
    {
    }

    /// <summary>
    /// Deserialization constructor, which leaves restoring state to the base class.
    /// </summary>
    public ProductReportFilter(SerializationInfo si, StreamingContext ctx)
      : base(si, ctx)
    {
    }

    [FilterCategory]
    [DisplayText("Face")]
    public FaceFilter Faces { get; set; }

    [FilterCategory]
    [DisplayText("Product type")]
    public ListSelector ProductType
    {
      get => productType;
      set => productType = value;
    }

    [FilterCategory]
    [DisplayText("Price type")]
    public ListSelector PriceType
    {
      get => priceType;
      set => priceType = value;
    }

    [FilterCategory]
    [DisplayText("Status")]
    public ListSelector Status
    {
      get => status;
      set => status = value;
    }

    public override object GetTransport()
    {
      // Each selection becomes an array of names or GUIDs, and the filled filter then passes
      // through the base InitFilter before it is returned.
      var tproductListFilter = new TProductListFilter
      {
        face = TLConverter.PrepareNetworkNamesArray(this.Faces),
        priceType = TLConverter.PrepareGUIDArray(priceType),
        productType = TLConverter.PrepareGUIDArray(productType),
        status = TLConverter.PrepareGUIDArray(status)
      };
      return this.InitFilter(tproductListFilter);
    }

    /// <summary>
    /// These strings match the property names above, so renaming a property means changing this
    /// list as well.
    /// </summary>
    public override string[] GetOrderProperties() => new string[4]
    {
      "Faces",
      "ProductType",
      "PriceType",
      "Status"
    };
  }
}
