// Stands in for DevExpress (XtraEditors): written from the callers in this project, not the vendor's code.
namespace DevExpress.XtraEditors
{
    /// <summary>Marks an object that gives the controls it is set on a common look, such as a layout control.</summary>
    public interface IStyleController
    {
    }
}
