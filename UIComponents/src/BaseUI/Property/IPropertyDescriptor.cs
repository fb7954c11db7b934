using System;
using System.Drawing;
using Com.Torsatra.ServiceManager.BizLogic;

namespace Com.Torsatra.ServiceManager.BaseUI.Property
{
    /// <summary>
    /// How a property of an object is shown: its caption and tooltip for a server, and the text,
    /// description, colour and icon of a value of it in that object. Methods return null where the
    /// descriptor says nothing, and the editor then uses the property's own attributes.
    /// (In UIComponents rather than BaseUI because it takes BizLogic's IServer.)
    /// </summary>
    public interface IPropertyDescriptor
    {
        /// <summary>
        /// The formatter of the shown value; null when the value is shown as it is.
        /// </summary>
        Delegate ValueFormatter { get; }

        bool IsHtml { get; }

        bool IsMemo { get; }

        bool IsRightIcon { get; }

        /// <summary>
        /// The value as the formatter shows it.
        /// </summary>
        object GetValue(object value, object obj);

        string GetDisplayText(IServer server);

        string GetDescriptionText(IServer server);

        string GetValueDescription(object value, object obj);

        Color? GetColor(object value, object obj);

        Image GetImage(object value, object obj);
    }
}
