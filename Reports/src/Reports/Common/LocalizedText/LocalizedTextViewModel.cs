/*
 * Represents one language as a list item whose key is the language GUID. It keeps the language
 * code and name for display, while the text for that language is held in the inherited item value.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common.Languages;
using Com.Torsatra.ServiceManager.UIComponents.WPF.Items;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Common.LocalizedText
{
    internal class LocalizedTextViewModel : ItemViewModel<BLBaseGUID>
    {
        public string LanguageCode { get; }
        public string LanguageName { get; }

        public LocalizedTextViewModel(BLLanguage language)
            : base(language.Guid, null, true, true)
        {
            LanguageCode = language.Code;
            LanguageName = language.Name;
        }
    }
}
