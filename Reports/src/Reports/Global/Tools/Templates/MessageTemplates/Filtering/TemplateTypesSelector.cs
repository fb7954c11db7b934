/*
 * Fills a multi-select with the template types of one server, keyed by type GUID and captioned by
 * name, from the shared dictionary SYNTH_TEMPLATE_TYPES.
 */
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common.Dictionaries;
using Com.Torsatra.ServiceManager.ReportsBase.Selectors;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Tools.Templates.MessageTemplates.Filtering
{
    /// <summary>
    /// Multi-select of the template types of the server; none selected means all types.
    /// </summary>
    internal class TemplateTypesSelector : BaseMultiSelector<BLBaseGUID, string>
    {
        public TemplateTypesSelector(SelectorParameters parameters)
        {
            // The dictionary is copied into a new Dictionary before Init, so the selector holds
            // its own instance rather than the shared one.
            Init(new Dictionary<BLBaseGUID, string>(AllDictionaries.Instance.GetDictionary("SYNTH_TEMPLATE_TYPES", parameters.Server)));
        }

        /// <summary>
        /// Clone builds its copy through this constructor and the base copy constructor.
        /// </summary>
        private TemplateTypesSelector(TemplateTypesSelector selector) : base(selector)
        {
        }

        public override object Clone()
        {
            return new TemplateTypesSelector(this);
        }
    }
}
