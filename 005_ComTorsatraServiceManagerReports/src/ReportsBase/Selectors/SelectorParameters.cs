using System;
using Com.Torsatra.ServiceManager.BizLogic;

namespace Com.Torsatra.ServiceManager.ReportsBase.Selectors
{
    /// <summary>
    /// What a filter field's selector is built from: the server and the field's attribute.
    /// </summary>
    public class SelectorParameters
    {
        public SelectorParameters(IServer server, Attribute attribute)
        {
            Server = server;
            Attribute = attribute;
        }

        public IServer Server { get; }

        public Attribute Attribute { get; }
    }
}
