// Stands in for DevExpress (Xpf.Bars): written from the callers in this project, not the vendor's code.
namespace DevExpress.Xpf.Bars
{
    /// <summary>An action that adds or changes an item of a menu.</summary>
    public interface IBarManagerControllerAction
    {
    }
}
