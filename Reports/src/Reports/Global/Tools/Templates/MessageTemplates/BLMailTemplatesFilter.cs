/*
 * Holds the criteria for the mail template report and turns them into the transport filter sent to
 * the server. The filter UI sets the five properties marked as filter categories. GetTransport
 * reads all of them in one pass and builds a TMailTemplatesFilter, and GetOrderProperties fixes
 * the order in which they are shown, by property name. The serialization constructor lets a saved
 * filter be rebuilt through the base class. This class assigns none of its fields itself, so each
 * stays null until a setter or the base class fills it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Tools.Templates.MessageTemplates.Filtering;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.Filters;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Tools.Templates.MessageTemplates
{
    /// <summary>
    /// Serializable so saved filters can be restored; ClassVersion marks the stored layout.
    /// </summary>
    [Serializable, ClassVersion("1.2")]
    internal class BLMailTemplatesFilter : BLReportBaseFilter
    {
        /// <summary>
        /// Backing fields for the five filter properties; GetTransport reads every one of them and
        /// sends none of them unconverted.
        /// </summary>
        private TemplateTypesSelector templateTypes;
        private TemplateStatesSelector templateStates;
        private LanguagesSelector languages;
        private string templateName;
        private string messageText;

        // Constructors
        public BLMailTemplatesFilter(IServer server) : base(server)
        {}

        /// <summary>
        /// Deserialization constructor; it hands everything to the base class, and no field of this
        /// class is restored in the code here.
        /// </summary>
        protected BLMailTemplatesFilter(SerializationInfo si, StreamingContext ctx) : base(si, ctx)
        {}

        protected BLMailTemplatesFilter()
        {}
        // Filter properties
        [FilterCategory]
        [DisplayText("Type")]
        public TemplateTypesSelector TemplateTypes
        {
            // Plain pass-through; the selector's selected ids are read only when GetTransport
            // builds the transport object.
            get { return templateTypes; }
            set { templateTypes = value; }
        }

        [FilterCategory]
        [DisplayText("State")]
        public TemplateStatesSelector TemplateStates
        {
            get { return templateStates; }
            set { templateStates = value; }
        }

        [FilterCategory]
        [DisplayText("Language")]
        public LanguagesSelector Languages
        {
            get { return languages; }
            set { languages = value; }
        }

        [FilterCategory]
        [DisplayText("Name")]
        public string TemplateName
        {
            get { return templateName; }
            set { templateName = value; }
        }

        [FilterCategory]
        [DisplayText("Message text")]
        public string MessageText
        {
            get { return messageText; }
            set { messageText = value; }
        }

        /// <summary>
        /// Builds the transport object on each call from the current field values. Besides
        /// templateStates, templateTypes must also be non-null because GetSelectedIds is called on
        /// it, while languages is handed to PrepareGUIDArray as it stands.
        /// </summary>
        public override object GetTransport()
        {
            // Expects templateStates to be set; a null selector throws here.
            TemplateStatesSelection templateStatesSelection = templateStates.GetTemplateStatesSelection();
            // Taken from the state selection, so the face list sent depends on the state filter
            // rather than on a separate face property.
            IReadOnlyCollection<string> faces = templateStatesSelection.Faces;
            // An empty face list is sent as null rather than as an empty array.
            string[] strFaces = faces.Any() ? faces.ToArray() : null;
            // Name and text go through PrepareString; the state selection becomes separate enabled
            // and disabled flags plus a face list.
            TMailTemplatesFilter transportLayer = new TMailTemplatesFilter
                                                      {
                                                          name = TLConverter.PrepareString(templateName),
                                                          text = TLConverter.PrepareString(messageText),
                                                          templateTypes = TLConverter.PrepareGUIDArray(templateTypes.GetSelectedIds()),
                                                          languages = TLConverter.PrepareGUIDArray(languages),
                                                          returnEnabled = templateStatesSelection.Enabled,
                                                          returnDisabled = templateStatesSelection.Disabled,
                                                          enabledOnFaces = strFaces
                                                      };
            return transportLayer;
        }

        /// <summary>
        /// Order in which filter properties are shown; the names must match the property names
        /// exactly.
        /// </summary>
        public override string[] GetOrderProperties()
        {
            // The display order differs from declaration order: TemplateName comes first, ahead of
            // the type and state selectors.
            return new[] {"TemplateName", "TemplateTypes", "TemplateStates", "Languages", "MessageText"};
        }
    }
}
