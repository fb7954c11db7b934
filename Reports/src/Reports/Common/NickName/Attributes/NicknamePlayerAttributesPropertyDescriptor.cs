/*
 * Configures the report column for player nickname attributes. The cell text and the tooltip
 * description each get their own formatter, and both are rendered as HTML instead of plain text.
 */
using Com.Torsatra.ServiceManager.Reports.Base.Property;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Common.NickName.Attributes
{
    internal class NicknamePlayerAttributesPropertyDescriptor : ReportPropertyDescriptor<NicknamePlayerAttributesValue>
    {
        public NicknamePlayerAttributesPropertyDescriptor()
        {
            this.HasValueFormatter<NicknamePlayerAttributesValueFormatter>();
            AsHtml();
            this.HasValueDescriptionFormatter<NicknamePlayerAttributesValueDescriptionFormatter>();
            AsValueDescriptionHtml();
        }
    }
}
