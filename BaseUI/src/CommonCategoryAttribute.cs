using System;

namespace Com.Torsatra.ServiceManager.BaseUI
{
    /// <summary>
    /// Puts the property among the object's common columns (report grid, view forms).
    /// </summary>
    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Field)]
    public class CommonCategoryAttribute : OrderedCategoryAttribute
    {
        public const string Name = "Common";

        public CommonCategoryAttribute()
            : base(Name, 0)
        {
        }
    }
}
