using Com.Torsatra.ServiceManager.BizLogic;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Common.Localization.Text
{
    /// <summary>
    /// An SMS text for one language, or the id of the provider's template that stands for it.
    /// </summary>
    internal class SmsLocalizedText : LocalizedContent
    {
        public SmsLocalizedText(BLBaseGUID language, string templateId, string value)
            : base(language)
        {
            TemplateId = templateId;
            Value = value;
        }

        public string TemplateId { get; }

        public string Value { get; }
    }
}
