/*
 * Multi-selector that lists the session's languages by guid and description. The constructor reads
 * the languages from the session cache, orders them with Sort using the default language id, and
 * fills the base with a guid-to-description map.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.Languages;
using Com.Torsatra.ServiceManager.ReportsBase.Selectors;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Common.Filters
{
    class LanguagesSelector : BaseMultiSelector<BLBaseGUID, string>
    {
        private readonly IServer server;

        public LanguagesSelector(SelectorParameters parameters)
        {
            server = parameters.Server;
            var sessionData = SessionDataCache.Instance[server];
            var defaultLanguageId = sessionData.Options.DefaultLanguageId;
            var languages = sessionData.Languages.Values.ToList().Sort(defaultLanguageId);
            var dictionary = new Dictionary<BLBaseGUID, string>(languages.Count);
            foreach (var language in languages)
            {
                // Dictionary.Add throws on a duplicate key, so each language Guid must be unique.
                dictionary.Add(language.Guid, language.Desciption);
            }
            base.Init(dictionary); 
        }

        #region Clonable
        private LanguagesSelector(LanguagesSelector selector) : base(selector)
        {
            server = selector.server;
        }

        /// <summary>
        /// Cloning goes through the copy constructor, so the server reference carries over along
        /// with the base state.
        /// </summary>
        public override object Clone()
        {
            return new LanguagesSelector(this);
        }
        #endregion
    }
}
