/*
 * Sorts localized texts, whether view models or id/text pairs, by the language they belong to.
 * Both public overloads reduce to one comparison of language ids against the default id and the
 * known languages. Known languages are ordered by name in the current culture. An unknown or null
 * id sorts after every known one.
 */
using System;
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common.Languages;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Common.LocalizedText
{
    /// <summary>
    /// Orders texts by their language: the default language first, then by language name; a
    /// language the server did not send goes last.
    /// </summary>
    internal class LocalizedTextComparer : IComparer<LocalizedTextViewModel>, IComparer<KeyValuePair<BLBaseGUID, string>>
    {
        /// <summary>
        /// Languages the server sent, keyed by id; a key missing here marks an unknown language.
        /// </summary>
        private readonly IDictionary<BLBaseGUID, BLLanguage> languages;
        private readonly BLBaseGUID defaultLanguage;

        public LocalizedTextComparer(IDictionary<BLBaseGUID, BLLanguage> languages, BLBaseGUID defaultLanguage)
        {
            this.languages = languages;
            this.defaultLanguage = defaultLanguage;
        }

        public int Compare(LocalizedTextViewModel x, LocalizedTextViewModel y)
        {
            // A null view model is treated like a null key, which sorts with the unknown
            // languages.
            return Compare(x?.Key, y?.Key);
        }

        public int Compare(KeyValuePair<BLBaseGUID, string> x, KeyValuePair<BLBaseGUID, string> y)
        {
            return Compare(x.Key, y.Key);
        }

        /// <summary>
        /// Checks run in order: equal ids tie, then the default wins, then unknown ids go last,
        /// then names decide. For example, with default A, Compare(A, B) is -1. Compare(X, B) with
        /// X not in the dictionary is 1, and two unknown ids compare as 0.
        /// </summary>
        private int Compare(BLBaseGUID x, BLBaseGUID y)
        {
            if (Equals(x, y))
                return 0;
            if (Equals(x, defaultLanguage))
                return -1;
            if (Equals(y, defaultLanguage))
                return 1;
            // A null id never reaches TryGetValue; it is looked up as an unknown language.
            BLLanguage left = x == null ? null : languages.TryGetValue(x, out var l) ? l : null;
            BLLanguage right = y == null ? null : languages.TryGetValue(y, out var r) ? r : null;
            // Exactly one side unknown puts that side after the other; both unknown count as
            // equal.
            if (left == null || right == null)
                return left == null ? (right == null ? 0 : 1) : -1;
            return string.Compare(left.Name, right.Name, StringComparison.CurrentCulture);
        }
    }
}
