using System;

namespace Com.Torsatra.ServiceManager.BaseUI
{
    /// <summary>
    /// Shows a string property in a multi-line memo editor.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Field)]
    public class MemoStringAttribute : Attribute
    {
    }
}
