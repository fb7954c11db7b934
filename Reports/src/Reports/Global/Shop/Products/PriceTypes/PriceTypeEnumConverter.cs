/*
 * Maps each PriceType value to its server GUID from a PriceTypeIds instance, so the base converter
 * can translate in both directions through CreateEnum and CreateId.
 */
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common.ServerConstants;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Shop.Products.PriceTypes
{
  public class PriceTypeEnumConverter : GuidEnumConverter<PriceType>
  {
    public PriceTypeEnumConverter(PriceTypeIds priceTypeIds)
      : base(new Dictionary<PriceType, BLBaseGUID>()
      {
        [PriceType.Dia] = priceTypeIds.Dia,
        [PriceType.AppStore] = priceTypeIds.AppStore,
        [PriceType.PlayStore] = priceTypeIds.PlayStore
      })
    {
    }
  }
}
