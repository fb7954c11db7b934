using System;

namespace Com.Torsatra.ServiceManager.Reports.Common.UploadFilter
{
    /// <summary>
    /// What the values of an uploadable filter field are called, e.g. "logins".
    /// </summary>
    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Field)]
    public class UploadFilterDataTextAttribute : Attribute
    {
        public UploadFilterDataTextAttribute(string text)
        {
            Text = text;
        }

        public string Text { get; }
    }
}
