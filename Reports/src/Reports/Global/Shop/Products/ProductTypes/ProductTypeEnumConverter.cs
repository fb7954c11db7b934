/*
 * Maps the ProductType values Clc and Dia to their server GUIDs from ProductTypeIds, so the base
 * converter can translate between transport ids and enum values.
 */
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common.ServerConstants;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Shop.Products.ProductTypes
{
    public class ProductTypeEnumConverter : GuidEnumConverter<ProductType>
    {
        public ProductTypeEnumConverter(ProductTypeIds productTypeIds)
          : base(new Dictionary<ProductType, BLBaseGUID>()
          {
              [ProductType.Clc] = productTypeIds.Clc,
              [ProductType.Dia] = productTypeIds.Dia
          })
        {
        }
    }
}
