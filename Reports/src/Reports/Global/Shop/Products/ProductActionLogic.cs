/*
 * Collects the lookup data the product editor needs and opens the editor window. With the
 * server-only constructor productId keeps its default value, which creates a new product, while
 * the two-argument constructor edits an existing one. Call reads faces, constants and dictionaries
 * for the server, packs them into ProductData, and hands that to a ProductViewModel backed by a
 * ShopRepository.
 */
using System.Collections.Generic;
using System.Linq;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.Dictionaries;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Shop.Products.PriceTypes;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Shop.Products.ProductTypes;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Shop.Products.View;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.PersonalInfo;
using Com.Torsatra.ServiceManager.ReportsBase;
using Com.Torsatra.ServiceManager.Utils;
using static Com.Torsatra.ServiceManager.Reports.Registrators.FeatureKeys;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Shop.Products;

internal class ProductActionLogic
{
    private readonly BLBaseGUID productId;
    private readonly IServer server;

    public ProductActionLogic(IServer server)
    {
        this.server = server;
    }

    public ProductActionLogic(BLBaseGUID productId, IServer server)
    {
        this.productId = productId;
        this.server = server;
    }

    public void Call()
    {
        var sessionData = SessionDataCache.Instance[server];
        var shopFeature = new Feature(SHOP);
        // Keeps only faces that have the shop feature and groups their names by domain. Example:
        // f1 and f2 in domain "A" with the feature and f3 in "B" without give {"A": ["f1", "f2"]},
        // and domain "B" is absent.
        var facesByDomains = sessionData.FacesDictionary.Values
            .Where(face => FeatureManager.Instance.HasFeature(shopFeature, server, face.Name))
            .GroupBy(face => face.Domain)
            .ToDictionary(group => group.Key, group => (IReadOnlyList<string>)group
                .Select(face => face.Name).ToList());
        var constants = sessionData.Constants;
        var dictionaries = AllDictionaries.Instance.GetDictionaries(server);
        // The converters use the session's id constants to turn server dictionary entries into
        // enum-keyed display names for product and price types.
        var productTypeEnumConverter = new ProductTypeEnumConverter(constants.ProductTypeIds);
        var productTypeNames = productTypeEnumConverter.ConvertDictionary(dictionaries.GetDictionary("DYID_PRODUCT_TYPE"));
        var priceTypeEnumConverter = new PriceTypeEnumConverter(constants.PriceTypeIds);
        var priceTypeNames = priceTypeEnumConverter.ConvertDictionary(dictionaries.GetDictionary("DYID_PRICE_TYPE"));
        var data = new ProductData { FacesByDomains = facesByDomains, ProductTypeNames = productTypeNames, PriceTypeNames = priceTypeNames };
        // productId is passed as is, so it is default here when the editor is creating a new
        // product.
        var viewModel = new ProductViewModel(productId, new ShopRepository(server), data);
        var view = new ProductWindow(viewModel);
        view.Show();
    }
}

/// <summary>
/// Value-type bundle of the lookup data that Call builds and passes to ProductViewModel.
/// </summary>
internal struct ProductData
{
    public IReadOnlyDictionary<string, IReadOnlyList<string>> FacesByDomains { get; set; }

    public IReadOnlyDictionary<ProductType, string> ProductTypeNames { get; set; }

    public IReadOnlyDictionary<PriceType, string> PriceTypeNames { get; set; }
}
