/*
 * Wraps a TEmailTemplate received from the server as a report row and turns its flags, face list
 * and language ids into display strings for the Template, Type, State and Language columns. The
 * constructor does all the work once, reading face and language tables from SessionData and
 * Options, so the get-only properties are fixed afterwards. GetOrderProperties gives the column
 * order. The protected parameterless constructor leaves every property at its default.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.Languages;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.PersonalInfo;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.UI;
using Com.Torsatra.ServiceManager.TransportLayer;
using Com.Torsatra.ServiceManager.Utils;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Tools.Templates.MessageTemplates
{
    [ClassVersion("1.6")]
    class BLTemplate : Base.BLReportBase
    {
        /// <summary>
        /// Stays null when the template does not use faces, so EnabledOnFaces then returns null. It
        /// becomes an empty list when faces are used but none are enabled.
        /// </summary>
        private readonly List<string> enabledOnFaces;

        private const string ENABLED_ON = "Enabled on: ";
        private const string ALL = "All";
        /// <summary>
        /// Caps how many entries GetPaginatedCommaSeparatedString puts on each page when listing
        /// face names or language codes.
        /// </summary>
        private const int PAGE_ITEMS_COUNT = 5;

        protected BLTemplate(TEmailTemplate template, IServer server)
            : base(template, server)
        {
            IsValid = template.valid;
            Name = template.name;
            Type = TLConverter.GetTypesSelector("SYNTH_TEMPLATE_TYPES", server, template.type);
            if (template.useFaces)
            {
                UseFaces = true;

                if (template.enabledOnFaces != null && template.enabledOnFaces.Any())
                {
                    IDictionary<string, BLFace> faces = SessionData.FacesDictionary;
                    enabledOnFaces = template.enabledOnFaces.ToList();

                    // Checks that every face known to the session is in the list, rather than
                    // comparing counts. Extra names in the list are ignored here, and an empty
                    // session face dictionary also yields "Enabled".
                    if (faces.Keys.All(face => enabledOnFaces.Contains(face)))
                    {
                        State = "Enabled";
                    }
                    else
                    {
                        // Otherwise the enabled names are listed in an order from OrderByFirstItem
                        // keyed on Options.DefaultFaceName, as "Enabled on: " followed by up to
                        // five names per page.
                        Func <string, int> order = new OrderByFirstItem<string>(Options.DefaultFaceName).Order;
                        IReadOnlyList <string> enabledFaces = enabledOnFaces.OrderBy(order).ToList();

                        State = ENABLED_ON + enabledFaces.GetPaginatedCommaSeparatedString(PAGE_ITEMS_COUNT);
                    }
                }
                else
                {
                    State = "Disabled";
                    enabledOnFaces = new List<string>();
                }

            }
            else
            {
                // Enabled is assigned only here, so it stays null for face-based templates. A null
                // value here also shows as "Disabled" through GetValueOrDefault.
                Enabled = template.enabled;
                State = Enabled.GetValueOrDefault() ? "Enabled" : "Disabled";
            }
            
            SystemNotification = template.systemNotification;

            LanguagesString = GetLanguages(template.languages);
        }

        protected BLTemplate()
        {
        }

        /// <summary>
        /// Returns null for an empty id list and "All" when every language in SessionData.Languages
        /// is among the ids. Otherwise it returns the codes of the known languages, and ids missing
        /// from the session dictionary are dropped silently.
        /// </summary>
        private string GetLanguages(TGuid[] tLanguages)
        {
            IReadOnlyList<BLBaseGUID> languageIds = tLanguages.GetBaseGuidList();
            if (!languageIds.Any())
            {
                return null;
            }

            IDictionary<BLBaseGUID, BLLanguage> allLanguages = SessionData.Languages;

            // An empty session language table also makes this true, giving "All" for any non-empty
            // id list.
            if (allLanguages.Keys.All(languageId => languageIds.Contains(languageId)))
            {
                return ALL;
            }

            List<BLLanguage> languages = (from languageId in languageIds
                                            where allLanguages.ContainsKey(languageId)
                                            select allLanguages[languageId]).ToList();

            BLBaseGUID defaultLanguageId = Options.DefaultLanguageId;
            return
                languages.Sort(defaultLanguageId)
                    .Select(language => language.Code)
                    .ToList()
                    .GetPaginatedCommaSeparatedString(PAGE_ITEMS_COUNT);
        }

        [CommonCategory]
        [DisplayText("Template")]
        public string Name { get; }

        [CommonCategory]
        [DisplayText("Type")]
        public ReportsBase.Selectors.TypesSelector Type { get; }

        [CommonCategory]
        [DisplayText("State")]
        [MemoString]
        public string State { get; }

        [CommonCategory]
        [DisplayText("Language")]
        [MemoString]
        public string LanguagesString { get; }

        public bool IsValid { get; }

        public bool? Enabled { get; }

        public bool SystemNotification { get; }

        public bool UseFaces { get; }

        /// <summary>
        /// Read-only wrapper over the stored list, or null when the template does not use faces.
        /// </summary>
        public IReadOnlyList<string> EnabledOnFaces => enabledOnFaces?.AsReadOnly();

        public override string GetCaption()
        {
            return "Message Templates";
        }

        /// <summary>
        /// Column order for the report grid. IsValid, Enabled, SystemNotification and UseFaces
        /// carry no DisplayText and are left out.
        /// </summary>
        public override string[] GetOrderProperties()
        {
            return
                new[]
                {
                    nameof(Name), 
                    nameof(Type), 
                    nameof(State),
                    nameof(LanguagesString) 
                };
        }
    }
}
