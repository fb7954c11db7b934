using System;

namespace Com.Torsatra.ServiceManager.BaseUI
{
    /// <summary>
    /// Category of the property with its place among the categories of the object.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Field)]
    public class OrderedCategoryAttribute : System.ComponentModel.CategoryAttribute
    {
        public OrderedCategoryAttribute(string category, int order)
            : base(category)
        {
            Order = order;
        }

        /// <summary>
        /// Position of the category among the others; lower comes first.
        /// </summary>
        public int Order { get; }
    }
}
