/*
 * An editable email template, made either from scratch or from a server transport object. Both
 * constructors finish with AddDefaultTexts, so every language in the session has an entry in the
 * texts dictionary, keyed by language id. ConverToTransport reads the template type from session
 * data to decide whether it sends per-face enablement or the single enabled flag. The object is
 * the argument of the repository's validate and set calls.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Tools.Templates.MessageTemplates.Filtering;
using Com.Torsatra.ServiceManager.Reports.Registrators;
using Com.Torsatra.ServiceManager.ReportsBase;
using Com.Torsatra.ServiceManager.TransportLayer;
using Com.Torsatra.ServiceManager.Utils;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Tools.Templates.MessageTemplates
{
    internal class BLEmailTemplateEditable : BLBaseLogicTransportable<TEmailTemplate>
    {
        private string name;
        private readonly bool nameChangeable;
        private BLBaseGUID type;
        private readonly IDictionary<BLBaseGUID, BLEmailTemplateText> emailTemplateTexts;
        /// <summary>
        /// Only the transport constructor fills this, so Parameters returns null for a template
        /// made with the public constructor.
        /// </summary>
        private readonly ICollection<string> parameters;
        private bool? enabled;
        /// <summary>
        /// Stays false for new templates. ConverToTransport decides by the type's UseFaces, not
        /// this field.
        /// </summary>
        private readonly bool useFaces;
        /// <summary>
        /// Null when the transport had no enabled faces.
        /// </summary>
        private IReadOnlyList<string> enabledOnFaces;
        private readonly BLSessionData sessionData;
        /// <summary>
        /// Only the public constructor sets this, so it is null on templates built from a
        /// transport.
        /// </summary>
        private readonly FeatureManager featureManager;

        /// <summary>
        /// Type stays null here. It must be set to a key of the session's EmailTemplateTypes before
        /// conversion, because ConverToTransport indexes that dictionary with it.
        /// </summary>
        public BLEmailTemplateEditable(IServer server)
        {
            sessionData = SessionDataCache.Instance[server];
            featureManager = FeatureManager.Instance;
            name = "New template";
            nameChangeable = true;
            enabled = true;
            Feature emailNotificationFeature = new Feature(FeatureKeys.EMAIL_NOTIFICATION);
            // Keeps only the faces on which the email notification feature is on. With faces A, B
            // and C and the feature on for A and C, the list becomes [A, C].
            enabledOnFaces = sessionData.FacesDictionary.Keys
                .Where(face => featureManager.HasFeature(emailNotificationFeature, server, face))
                .ToList();
            emailTemplateTexts = new Dictionary<BLBaseGUID, BLEmailTemplateText>();
            AddDefaultTexts(server);
        }

        protected BLEmailTemplateEditable(TEmailTemplate template, IServer server)
            : base(template, server)
        {
            sessionData = SessionDataCache.Instance[server];
            name = template.name;
            type = TLConverterBase.GetBaseGUID(template.type);
            nameChangeable = template.nameChangeable;
            enabled = template.enabled;
            useFaces = template.useFaces;
            // An empty or null transport list leaves enabledOnFaces null rather than an empty
            // list.
            if (!CollectionUtils.IsEmpty(template.enabledOnFaces))
            {
                enabledOnFaces = template.enabledOnFaces.ToList();
            }
            parameters = new List<string>();
            // template.parameters must not be null, or the loop throws.
            foreach (string param in template.parameters)
            {
                parameters.Add(param);
            }
            emailTemplateTexts = new Dictionary<BLBaseGUID, BLEmailTemplateText>();
            // Two transport texts for the same language make Dictionary.Add throw.
            foreach (TEmailTemplateText transText in template.texts)
            {
                BLEmailTemplateText text = new BLEmailTemplateText(transText);
                emailTemplateTexts.Add(text.LanguageId, text);
            }
            AddDefaultTexts(server);
        }

        /// <summary>
        /// Adds an empty text for each session language not yet present and keeps existing entries.
        /// With languages en and de and a transport holding only en, a blank de entry is added.
        /// </summary>
        private void AddDefaultTexts(IServer server)
        {
            foreach (BLBaseGUID languageId in sessionData.Languages.Keys)
            {
                if (!emailTemplateTexts.ContainsKey(languageId))
                {
                    emailTemplateTexts.Add(languageId, new BLEmailTemplateText(languageId));
                }
            }
        }

        public string Name
        {
            get { return name; }
            set { name = value; }
        }

        [Browsable(false)]
        public BLBaseGUID Type
        {
            get { return type; }
            set { type = value; }
        }

        [DisplayText("Type")]
        public string TypeName => type != null && sessionData.EmailTemplateTypes.TryGetValue(type, out BLEmailTemplateType known) ? known.Name : null;

        [DisplayText("Texts")]
        public string Texts => string.Join("\n", emailTemplateTexts.Values.Where(text => text.Text != null).Select(text => text.Subject + ": " + text.Text));

        public bool NameChangeable
        {
            get { return nameChangeable; }
        }

        public bool? Enabled
        {
            get { return enabled; }
            set { enabled = value; }
        }

        public IReadOnlyList<string> EnabledOnFaces
        {
            get { return enabledOnFaces; }
            set { enabledOnFaces = value; }
        }

        [Browsable(false)]
        public IDictionary<BLBaseGUID, BLEmailTemplateText> EmailTemplateTexts
        {
            get { return emailTemplateTexts; }
        }

        public ICollection<string> Parameters
        {
            get { return parameters; }
        }

        public bool UseFaces
        {
            get { return useFaces; }
        }
        
        protected override TEmailTemplate ConverToTransport()
        {
            TEmailTemplate template = new TEmailTemplate
                                          {
                                              name = name,
                                              type = TLConverter.PrepareGuid(type)
                                          };
            // Face-based types send enabledOnFaces and leave enabled unset, and other types do the
            // reverse. A null face list is sent as a null array.
            if (sessionData.EmailTemplateTypes[type].UseFaces)
            {
                template.enabledOnFaces = enabledOnFaces?.ToArray();
            }
            else
            {
                template.enabled = enabled;
            }
            // When the dictionary is empty, texts stays unset in the transport.
            if (!CollectionUtils.IsEmpty(emailTemplateTexts))
            {
                template.texts = TLConverter.PrepareBizObjectListToTransportArray<TEmailTemplateText, BLEmailTemplateText>(emailTemplateTexts.Values);
            }
            return template;
        }

        public override string ToString()
        {
            return name;
        }
    }
}
