/*
 * Converts products between the transport shape TProduct and the Product model, in both
 * directions. Each direction reads the session constants for the given server and builds fresh
 * price-type, product-type and status converters, which turn enum values into server GUIDs and
 * back. The constructor runs the inbound conversion once and exposes the result through Product,
 * while ConvertToTransport is the static outbound path. Both directions handle the same seven
 * fields, so a field added to one must be added to the other.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.ServerConstants;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Shop.Properties.Transport;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Shop.Products.PriceTypes;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Shop.Products.ProductTypes;
using Com.Torsatra.ServiceManager.TransportLayer;
using System.Linq;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Shop.Products.Transport
{
    public class ProductTransportConverter
    {
        public ProductTransportConverter(TProduct product, IServer server) 
            => Product = Create(product, server);

        public Product Product { get; }

        private static Product Create(TProduct product, IServer server)
        {
            // Constants come from this server's cached session data, so the GUIDs match that
            // server's dictionaries.
            BLConstants constants = SessionDataCache.Instance[server].Constants;
            var priceTypeEnumConverter = new PriceTypeEnumConverter(constants.PriceTypeIds);
            var productTypeEnumConverter = new ProductTypeEnumConverter(constants.ProductTypeIds);
            ProductStatusEnumConverter converter = new ProductStatusEnumConverter(constants.ProductStatusIds);

            // Faces is taken as it comes from the transport array, while the two property blocks
            // are handed to their own transport converters.
            return new Product(TLConverterBase.GetBaseGUID(product.guid))
            {
                Faces = product.faces,
                PriceProperties = PricePropertiesTransportConverter.Create(product.priceProperties),
                PriceType = priceTypeEnumConverter.CreateEnum(product.priceType),
                ProductProperties = ProductPropertiesTransportConverter.Create(product.productProperties),
                ProductType = productTypeEnumConverter.CreateEnum(product.productType),
                Status = converter.CreateEnum(product.status),                
            };
        }

        public static TProduct ConvertToTransport(Product product, IServer server)
        {
            BLConstants constants = SessionDataCache.Instance[server].Constants;
            var priceTypeEnumConverter = new PriceTypeEnumConverter(constants.PriceTypeIds);
            var productTypeEnumConverter = new ProductTypeEnumConverter(constants.ProductTypeIds);
            ProductStatusEnumConverter converter = new ProductStatusEnumConverter(constants.ProductStatusIds);

            return
              new TProduct
              {
                  guid = TLConverter.PrepareGuid(product.Id),
                  faces = product.Faces.ToArray(),
                  priceProperties = PricePropertiesTransportConverter.ConvertToTransport(product.PriceProperties),
                  priceType = TLConverter.PrepareGuid(priceTypeEnumConverter.CreateId(product.PriceType)),
                  productProperties = ProductPropertiesTransportConverter.ConvertToTransport(product.ProductProperties),
                  productType = TLConverter.PrepareGuid(productTypeEnumConverter.CreateId(product.ProductType)),
                  status = TLConverter.PrepareGuid(converter.CreateId(product.Status)),
              };
        }
    }
}
