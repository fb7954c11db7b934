/*
 * A read-only description of an email template type, built from its transport object.
 * BLEmailTemplateEditable looks it up by id in session data: Name supplies TypeName, and UseFaces
 * decides whether a template sends per-face enablement or the single enabled flag.
 */
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.TransportLayer;
using Com.Torsatra.ServiceManager.Utils;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Tools.Templates.MessageTemplates
{
    public class BLEmailTemplateType : BLBaseIdentifiableObject<TEmailTemplateType>
    {
        private readonly string name;
        private readonly bool creatable;
        private readonly ICollection<string> parameters;
        private readonly bool useFaces;

        public BLEmailTemplateType(TEmailTemplateType emailTemplateType)
            : base(emailTemplateType)
        {
            name = emailTemplateType.name;
            creatable = emailTemplateType.creatable;
            // Parameters stays null when the transport has none. Otherwise it holds a read-only
            // copy of the transport list.
            if (!CollectionUtils.IsEmpty(emailTemplateType.parameters))
            {
                parameters = new List<string>(emailTemplateType.parameters).AsReadOnly();
            }
            useFaces = emailTemplateType.useFaces;
        }

        public string Name
        {
            get { return name; }
        }

        public bool Creatable
        {
            get { return creatable; }
        }

        public ICollection<string> Parameters
        {
            get { return parameters; }
        }

        public bool UseFaces
        {
            get { return useFaces; }
        }
    }
}
