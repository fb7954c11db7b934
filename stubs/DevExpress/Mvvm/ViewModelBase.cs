// Stands in for DevExpress (Mvvm): written from the callers in this project, not the vendor's code.
namespace DevExpress.Mvvm
{
    /// <summary>View-model base raising change notifications.</summary>
    public abstract class ViewModelBase : BindableBase
    {
    }
}
