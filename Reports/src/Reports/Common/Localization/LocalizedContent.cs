/*
 * Base for any piece of content tied to one language; the language id is fixed when the content is
 * built.
 */
using Com.Torsatra.ServiceManager.BizLogic;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Common.Localization
{
    /// <summary>
    /// Content written for one language.
    /// </summary>
    internal abstract class LocalizedContent
    {
        protected LocalizedContent(BLBaseGUID language)
        {
            Language = language;
        }

        public BLBaseGUID Language { get; }
    }
}
