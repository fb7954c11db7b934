using System.Collections.Generic;
using System.Linq;
using Com.Torsatra.ServiceManager.BizLogic;

namespace Com.Torsatra.ServiceManager.Reports.Common.Languages
{
    public static class LanguageListExtensions
    {
        /// <summary>
        /// The languages with the default one first and the others by name.
        /// </summary>
        public static List<BLLanguage> Sort(this IEnumerable<BLLanguage> languages, BLBaseGUID defaultLanguageId)
        {
            return languages.OrderBy(language => Equals(language.Guid, defaultLanguageId) ? 0 : 1)
                .ThenBy(language => language.Name)
                .ToList();
        }
    }
}
