/*
 * Builds the server calls for email templates. Most methods return a MethodCallInfo that pairs a
 * method id, its argument array and the type the result is read as, without running the call. Set,
 * enable, faces and delete results are read as BLTemplate, the edit fetch as
 * BLEmailTemplateEditable and validation as BLEmailTemplateValidationErrors. The two item lookups
 * instead start an asynchronous dictionary-service call on this repository's server and return its
 * task.
 */
using System.Threading.Tasks;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.BizLogic.DictionaryService;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.CommManagers.DictionaryService;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Tools.Templates.MessageTemplates;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Tools.Templates.MessageTemplates.State;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Tools.Templates
{
    internal class EmailTemplateRepository : BaseRepository
    {

        public EmailTemplateRepository
            (IServer server) : base(server)
        {
        }

        /// <summary>
        /// The argument wrapper is converted with CreateTransport when the call info is built, not
        /// when the call runs.
        /// </summary>
        public MethodCallInfo SetEnabledMailTemplates(BLSetEnabledEmailTemplatesArgs args)
        {
            return new MethodCallInfo(
                MethodIdCM.SET_ENABLED_MAIL_TEMPLATES,
                new object[] {args.CreateTransport()},
                typeof(BLTemplate));
        }

        public MethodCallInfo SetMailTemplateFaces(BLSetMailTemplateFacesArgs args)
        {
            return new MethodCallInfo(
                MethodIdCM.SET_MAIL_TEMPLATE_FACES,
                new object[] { args.CreateTransport() },
                typeof(BLTemplate));
        }

        /// <summary>
        /// The id goes into the argument array as it is, unlike DeleteMailTemplates, which converts
        /// its ids with PrepareGUIDArray.
        /// </summary>
        public MethodCallInfo GetMailTemplateForEdit(BLBaseGUID emailTemplateId)
        {
            return new MethodCallInfo(
                MethodIdCM.GET_MAIL_TEMPLATE_FOR_EDIT,
                new object[] {emailTemplateId},
                typeof(BLEmailTemplateEditable));
        }

        /// <summary>
        /// Sends the whole editable template. The result lists per-field errors for a language, as
        /// described in BLEmailTemplateValidationErrors.
        /// </summary>
        public MethodCallInfo ValidateMailTemplateTexts(BLEmailTemplateEditable emailTemplate)
        {
            return new MethodCallInfo(
                MethodIdCM.VALIDATE_MAIL_TEMPLATE_TEXTS,
                new object[] {emailTemplate},
                typeof(BLEmailTemplateValidationErrors));
        }

        public MethodCallInfo SetMailTemplate(BLEmailTemplateEditable emailTemplate)
        {
            return new MethodCallInfo(
                MethodIdCM.SET_MAIL_TEMPLATE,
                new object[] {emailTemplate},
                typeof(BLTemplate));
        }

        public MethodCallInfo DeleteMailTemplates(System.Collections.Generic.ICollection<BLBaseGUID> templateIds)
        {
            return new MethodCallInfo(
                MethodIdCM.DEL_MAIL_TEMPLATES,
                new object[] {TLConverter.PrepareGUIDArray(templateIds)},
                typeof(BLTemplate));
        }

        /// <summary>
        /// Lists the items of one template type by passing null ids, so only the type reaches the
        /// transport.
        /// </summary>
        public Task<DictionaryServiceResult<BLEntityItem>> GetMailTemplateItems(BLBaseGUID emailTemplateType)
        {
            return DictionarySimplifiedServiceCall.AsyncCallTask<BLEntityItem>(DictionaryServiceMethodIdCM.GET_MAIL_TEMPLATE_ITEMS,
                server, new BLEmailTemplateItemArgs(emailTemplateType, null));
        }


        /// <summary>
        /// Uses the same dictionary method as the type lookup, but passes a null type and the given
        /// ids.
        /// </summary>
        public Task<DictionaryServiceResult<BLEntityItem>> GetMailTemplateItemsByIds(System.Collections.Generic.ICollection<BLBaseGUID> templateIds)
        {
            return DictionarySimplifiedServiceCall.AsyncCallTask<BLEntityItem>(DictionaryServiceMethodIdCM.GET_MAIL_TEMPLATE_ITEMS,
                server, new BLEmailTemplateItemArgs(null, templateIds));
        }
        
    }
}
