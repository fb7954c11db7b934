// Stands in for DevExpress (Utils.Menu): written from the callers in this project, not the vendor's code.
namespace DevExpress.Utils.Menu
{
    /// <summary>Marks the object that shows the context menus of the controls it is set on.</summary>
    public interface IDXMenuManager
    {
    }
}
