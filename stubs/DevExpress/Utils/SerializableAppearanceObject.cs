// Stands in for DevExpress (Utils): written from the callers in this project, not the vendor's code.
namespace DevExpress.Utils
{
    /// <summary>Appearance stored with an editor button.</summary>
    public class SerializableAppearanceObject : AppearanceObject
    {
    }
}
