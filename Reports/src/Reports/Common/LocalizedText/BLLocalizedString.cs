using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Common.LocalizedText
{
    /// <summary>
    /// A text in one language, the language given by its id.
    /// </summary>
    internal class BLLocalizedString
    {
        public BLLocalizedString(BLBaseGUID language)
        {
            Language = language;
        }

        public BLBaseGUID Language { get; }

        public string Text { get; set; }

        public TLocalizedString CreateTransport()
        {
            return new TLocalizedString { language = Language.PrepareGuid(), value = Text };
        }
    }
}
