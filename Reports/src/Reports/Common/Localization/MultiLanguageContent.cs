using System.Collections.Generic;
using System.Linq;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Common.Localization
{
    /// <summary>
    /// The versions of one content in several languages, at most one a language.
    /// </summary>
    internal class MultiLanguageContent<T> where T : LocalizedContent
    {
        public MultiLanguageContent(IEnumerable<T> localizedContent)
        {
            LocalizedContent = localizedContent.GroupBy(content => content.Language).Select(group => group.Last()).ToList();
        }

        public IReadOnlyList<T> LocalizedContent { get; }
    }
}
