using System;
using System.ComponentModel;
using System.Linq;

namespace Com.Torsatra.ServiceManager.BaseUI.Property
{
    /// <summary>
    /// A property of an edited object as its editor needs it: caption, category, input rules and
    /// value. What the property's attributes say is read from them; the rules that no attribute
    /// gives (lengths, pattern, margin...) are set by whoever builds the wrapper.
    /// </summary>
    public class DescWrapper
    {
        private readonly PropertyDescriptor descriptor;

        public DescWrapper(PropertyDescriptor descriptor)
        {
            this.descriptor = descriptor;
            IsRequired = GetAttribute<RequiredAttribute>() != null;
        }

        public string Name => descriptor.Name;

        public string DisplayName => descriptor.DisplayName;

        public Type PropertyType => descriptor.PropertyType;

        public bool IsBrowsable => descriptor.IsBrowsable;

        /// <summary>
        /// Only properties with a caption ([DisplayText]) are shown.
        /// </summary>
        public bool IsDisplayed => GetAttribute<DisplayNameAttribute>() != null;

        public bool IsReadOnly => descriptor.IsReadOnly;

        public bool HasCategory => GetAttribute<CategoryAttribute>() != null;

        public string CategoryName => GetAttribute<CategoryAttribute>()?.Category;

        public int CategoryOrder => GetAttribute<OrderedCategoryAttribute>()?.Order ?? 0;

        public string DescriptionText => GetAttribute<DescriptionAttribute>()?.Description;

        public bool IsShowAsMemo => GetAttribute<MemoStringAttribute>() != null;

        public bool HasEditMask => GetAttribute<EditMaskStringAttribute>() != null;

        public EditMaskKeys EditMask => GetAttribute<EditMaskStringAttribute>()?.Key ?? EditMaskKeys.None;

        public bool IsMinMax => MinMax != null;

        public MinMaxAttribute MinMax => GetAttribute<MinMaxAttribute>();

        public bool IsMin => Min != null;

        public MinAttribute Min => GetAttribute<MinAttribute>();

        public bool IsRequired { get; set; }

        /// <summary>
        /// The longest and shortest text allowed; 0 sets no bound.
        /// </summary>
        public int MaxInputLength { get; set; }

        public int MinInputLength { get; set; }

        /// <summary>
        /// A pattern the whole text must match, and the message shown when it does not.
        /// </summary>
        public string RegEx { get; set; }

        public string ErrorText { get; set; }

        public bool IsASCII { get; set; }

        /// <summary>
        /// A number of records to load, kept between 1 and the client's MaxRecordCount.
        /// </summary>
        public bool IsRecordCount { get; set; }

        /// <summary>
        /// Leaves room above the field, to set it apart from the fields before it.
        /// </summary>
        public bool IsMargin { get; set; }

        public bool IsHiddenInCard { get; set; }

        /// <summary>
        /// Shows an info icon in the caption, with this text as its tooltip.
        /// </summary>
        public bool HasIconInfoInCaption => !string.IsNullOrEmpty(DescriptionTextForIconInfo);

        public string DescriptionTextForIconInfo { get; set; }

        /// <summary>
        /// The type the editor works on: the underlying type of a nullable property.
        /// </summary>
        public Type GetInnerProperty()
        {
            return Nullable.GetUnderlyingType(PropertyType) ?? PropertyType;
        }

        public object GetValue(object obj)
        {
            return descriptor.GetValue(obj);
        }

        public void SetValue(object obj, object value)
        {
            descriptor.SetValue(obj, value);
        }

        private T GetAttribute<T>() where T : Attribute
        {
            return descriptor.Attributes.OfType<T>().FirstOrDefault();
        }
    }
}
