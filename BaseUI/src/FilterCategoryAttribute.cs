using System;

namespace Com.Torsatra.ServiceManager.BaseUI
{
    /// <summary>
    /// Puts the property among the fields of the report's filter form.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Field)]
    public class FilterCategoryAttribute : OrderedCategoryAttribute
    {
        public const string Name = "Filter";

        public FilterCategoryAttribute()
            : base(Name, 0)
        {
        }
    }
}
