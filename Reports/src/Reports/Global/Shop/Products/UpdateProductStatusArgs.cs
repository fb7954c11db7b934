/*
 * Immutable request to set one status on a collection of product ids; both values are fixed at
 * construction.
 */
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.BizLogic;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Shop.Products
{
  internal class UpdateProductStatusArgs
  {
    public UpdateProductStatusArgs(
      IReadOnlyCollection<BLBaseGUID> ids,
      ProductStatus status)
    {
      this.Ids = ids;
      this.Status = status;
    }

    public IReadOnlyCollection<BLBaseGUID> Ids { get; }

    public ProductStatus Status { get; }
  }
}
