using System;
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.BizLogic;

namespace Com.Torsatra.ServiceManager.ReportsBase.Selectors
{
    /// <summary>
    /// What a filter field's selector is built from: the server and the field's attribute (all its
    /// attributes when it has several).
    /// </summary>
    public class SelectorParameters
    {
        public SelectorParameters(IServer server, Attribute attribute, IReadOnlyList<Attribute> attributes = null)
        {
            Server = server;
            Attribute = attribute;
            Attributes = attributes ?? (attribute == null ? new Attribute[0] : new[] { attribute });
        }

        public IServer Server { get; }

        public Attribute Attribute { get; }

        public IReadOnlyList<Attribute> Attributes { get; }
    }
}
