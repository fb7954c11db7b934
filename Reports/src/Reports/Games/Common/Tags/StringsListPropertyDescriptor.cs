/*
 * Describes a report property of type BLStrings, shown as a memo whose text is the strings joined
 * with commas.
 */
using Com.Torsatra.ServiceManager.Reports.Base.Property;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Common.Tags.View;
using Com.Torsatra.ServiceManager.UIComponents.BaseUIC.LayoutItems.Value;
using Com.Torsatra.ServiceManager.Utils;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Common.Tags
{
    internal class StringsListPropertyDescriptor : ReportPropertyDescriptor<BLStrings>
    {
        public StringsListPropertyDescriptor()
        {
            this
                .HasValueFormatter(FormatTags)
                .AsMemo();
        }


        /// <summary>
        /// The tags argument must not be null; duplicates are dropped by the StringUtils helper.
        /// </summary>
        public static string FormatTags(BLStrings tags) => StringUtils.GetCommaSeparatedUniqueString(tags.Strings);
    }
}
