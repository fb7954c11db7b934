/*
 * Backs the product editing window, which shows face selection, product and price type choices
 * with their type-specific editors, and an activation flag. Load either fills in defaults for a
 * new product or fetches an existing one from ShopRepository. Save builds a Product from the
 * current state and sends it back. Changing ProductType or PriceType swaps in a matching
 * sub-view-model, which is created once per type and kept in a dictionary, so values typed for one
 * type survive switching away and back. A non-null product id puts the model in edit mode.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.GUI;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Shop.Products.PriceTypes;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Shop.Products.PriceTypes.View;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Shop.Products.ProductTypes;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Shop.Products.ProductTypes.View;
using Com.Torsatra.ServiceManager.UIComponents.WPF;
using Com.Torsatra.ServiceManager.UIComponents.WPF.GroupedMultiSelectorControl;
using Com.Torsatra.ServiceManager.UIComponents.WPF.Items;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Shop.Products.View
{
  internal class ProductViewModel : AsyncSaveViewModel, IAsyncLoadViewModel
  {
    /// <summary>
    /// Cache of editors per product type; entries are created on first selection and never removed.
    /// </summary>
    private readonly Dictionary<ProductType, ProductTypeViewModel> productTypeViewModels;
    private readonly Dictionary<PriceType, PriceTypeViewModel> priceTypeViewModels;
    private readonly BLBaseGUID productId;
    private readonly ShopRepository repository;
    private ProductType productType;
    private ProductTypeViewModel productTypeViewModel;
    private PriceType priceType;
    private PriceTypeViewModel priceTypeViewModel;

    public ProductViewModel(
      BLBaseGUID productId,
      ShopRepository repository,
      ProductData data)
    {
      this.productId = productId;
      this.repository = repository;
      this.productTypeViewModels = new Dictionary<ProductType, ProductTypeViewModel>();
      this.priceTypeViewModels = new Dictionary<PriceType, PriceTypeViewModel>();
      // A null id means a new product; when an id is given, the faces cannot be changed.
      this.IsEditMode = productId != null;
      this.FacesViewModel = new GroupedMultiSelectViewModel<string>();
      this.FacesViewModel.Init(data.FacesByDomains);
      this.FacesViewModel.IsReadOnly = this.IsEditMode;
      this.ProductTypeList = ComboUtils.GetItemViewModels(data.ProductTypeNames);
      this.PriceTypeList = ComboUtils.GetItemViewModels(data.PriceTypeNames);
    }

    public bool IsEditMode { get; }

    public GroupedMultiSelectViewModel<string> FacesViewModel { get; }

    public ObservableCollection<ItemViewModel<ProductType>> ProductTypeList { get; }

    public ProductType ProductType
    {
      get => this.productType;
      set
      {
        this.SetPropertyValue<ProductType>(ref this.productType, value, nameof (ProductType));
        // This runs after every assignment, even one with the same value, to keep
        // ProductTypeViewModel in step with the selected type.
        this.OnProductTypeChanged();
      }
    }

    public ProductTypeViewModel ProductTypeViewModel
    {
      get => this.productTypeViewModel;
      set
      {
        this.SetPropertyValue<ProductTypeViewModel>(ref this.productTypeViewModel, value, nameof (ProductTypeViewModel));
      }
    }

    public ObservableCollection<ItemViewModel<PriceType>> PriceTypeList { get; }

    public PriceType PriceType
    {
      get => this.priceType;
      set
      {
        this.SetPropertyValue<PriceType>(ref this.priceType, value, nameof (PriceType));
        this.OnPriceTypeChanged();
      }
    }

    public PriceTypeViewModel PriceTypeViewModel
    {
      get => this.priceTypeViewModel;
      set
      {
        this.SetPropertyValue<PriceTypeViewModel>(ref this.priceTypeViewModel, value, nameof (PriceTypeViewModel));
      }
    }

    private bool activateNow;
    public bool ActivateNow
    {
      get { return activateNow; }
      set { this.SetPropertyValue<bool>(ref this.activateNow, value, nameof(ActivateNow)); }
    }

    private void OnProductTypeChanged()
    {
      // The editor for a type is created on first use through ProductTypeViewModel.Create, which
      // throws for types without an editor; later selections reuse the cached editor.
      if (!this.productTypeViewModels.ContainsKey(this.productType))
        this.productTypeViewModels[this.productType] = ProductTypeViewModel.Create(this.productType);
      this.ProductTypeViewModel = this.productTypeViewModels[this.productType];
    }

    private void OnPriceTypeChanged()
    {
      if (!this.priceTypeViewModels.ContainsKey(this.priceType))
        this.priceTypeViewModels[this.priceType] = PriceTypeViewModel.Create(this.priceType);
      this.PriceTypeViewModel = this.priceTypeViewModels[this.priceType];
    }

    public async Task Load()
    {
      if (this.productId == null)
      {
        this.SetDefault();
      }
      else
      {
        // If the call does not report IsLoaded, nothing is set and the fields keep their current
        // values.
        var asyncCallEventArgs = await this.repository.GetProduct(this.productId);
        if (asyncCallEventArgs.IsLoaded)
        {
          // Single throws unless exactly one product comes back.
          Product product = asyncCallEventArgs.Objects.Select<object, Product>((m => (Product)m)).Single<Product>();
          this.SetProduct(product);
        }
      }
    }

    private void SetDefault()
    {
      this.FacesViewModel.SelectAll();
      this.ProductType = ProductType.Clc;
      this.PriceType = PriceType.Dia;
    }

    private void SetProduct(Product product)
    {
      this.FacesViewModel.SelectedKeys = product.Faces;
      // Order matters here: each type must be set before its SetProps call, because setting the
      // type is what swaps in the editor that receives the properties.
      this.ProductType = product.ProductType;
      this.ProductTypeViewModel.SetProps(product.ProductProperties);
      this.PriceType = product.PriceType;
      this.PriceTypeViewModel.SetProps(product.PriceProperties);
      // Only Active turns the flag on; any other status loads as not activated.
      this.ActivateNow = product.Status == ProductStatus.Active;
    }

    /// <summary>
    /// Status comes only from ActivateNow, which is loaded from the product's status in edit
    /// mode.
    /// </summary>
    protected override async Task Save()
    {
      // This uses the editors currently selected for each type and ignores those cached for other
      // types; for a new product, a null productId is passed through.
      Product product = new Product(productId) 
      {
        Faces = FacesViewModel.SelectedKeys,
        PriceType = priceType,
        PriceProperties = priceTypeViewModel.Save(),
        ProductType = productType,
        ProductProperties = productTypeViewModel.Save(),
        Status = activateNow ? ProductStatus.Active : ProductStatus.Disabled
      };
      // OnSave receives whether the repository call reported IsLoaded.
      this.OnSave((await this.repository.SetProduct(product)).IsLoaded);
    }
  }
}
