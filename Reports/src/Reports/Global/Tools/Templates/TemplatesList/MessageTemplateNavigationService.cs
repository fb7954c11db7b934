using Com.Torsatra.ServiceManager.BizLogic;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Tools.Templates.TemplatesList
{
    /// <summary>
    /// Where the templates of one template type are found: the type and the server holding them.
    /// </summary>
    internal class MessageTemplateNavigationService
    {
        public MessageTemplateNavigationService(BLBaseGUID templateTypeId, IServer server)
        {
            TemplateTypeId = templateTypeId;
            Server = server;
        }

        public BLBaseGUID TemplateTypeId { get; }

        public IServer Server { get; }
    }
}
