using System;

namespace Com.Torsatra.ServiceManager.BaseUI
{
    /// <summary>
    /// Base of the attributes that tell a filter field's selector what to offer.
    /// </summary>
    [AttributeUsage(AttributeTargets.Field)]
    public abstract class SelectorAttribute : Attribute
    {
    }
}
