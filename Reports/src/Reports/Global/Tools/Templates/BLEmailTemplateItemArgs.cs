/*
 * Arguments for the dictionary-service template item lookup. They carry an optional template type
 * on top of the id collection that the base class handles.
 */
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.BizLogic.DictionaryService;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Tools.Templates
{
    internal class BLEmailTemplateItemArgs : BLBaseEntityItemArgs<TEmailTemplateItemArgs>
    {
        private readonly BLBaseGUID templateType;

        public BLEmailTemplateItemArgs(BLBaseGUID templateType, ICollection<BLBaseGUID> ids)
            : base(ids)
        {
            this.templateType = templateType;
        }

        /// <summary>
        /// Only the template type goes into the transport here, converted with PrepareGuid.
        /// EmailTemplateRepository passes either a type with null ids or null type with ids.
        /// </summary>
        protected override TEmailTemplateItemArgs CreateConcreteTransport()
        {
            return new TEmailTemplateItemArgs {templateType = TLConverter.PrepareGuid(templateType)};
        }
    }
}
