/*
 * Extension that turns an UpdateProductStatusArgs into its transport form, translating the status
 * enum into the server's GUID and the id collection into a GUID array.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.ServerConstants;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Shop.Products.Transport
{
  internal static class UpdateProductStatusArgsTransportConverter
  {
    public static TUpdateProductStatusArgs ConvertToTransport(
      this UpdateProductStatusArgs args,
      IServer server)
    {
      // The status ids are looked up on each call from this server's cached session constants,
      // before the enum is translated.
      ProductStatusIds productStatusIds = SessionDataCache.Instance[server].Constants.ProductStatusIds;
      ProductStatusEnumConverter statusEnumConverter = new ProductStatusEnumConverter(productStatusIds);
      BLBaseGUID status = statusEnumConverter.CreateId(args.Status);
      return new TUpdateProductStatusArgs()
      {
        ids = TLConverter.PrepareGuidArray(args.Ids),
        status = TLConverter.PrepareGuid(status)
      };
    }
  }
}
