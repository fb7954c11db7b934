using System.Drawing;

namespace Com.Torsatra.ServiceManager.BaseUI.Property
{
    /// <summary>
    /// The colour of the text of every field of an object; null keeps each field's own colour.
    /// </summary>
    public interface IColorFormatter
    {
        Color? Format(object obj);
    }
}
