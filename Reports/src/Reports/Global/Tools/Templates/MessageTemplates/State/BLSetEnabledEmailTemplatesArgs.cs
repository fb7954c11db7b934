/*
 * Carries a set of template ids and one enabled flag, and turns them into the transport object
 * sent to the server.
 */
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.BizLogic.Interfaces;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Tools.Templates.MessageTemplates.State
{
    /// <summary>
    /// Switches templates that are not enabled per face on or off.
    /// </summary>
    internal class BLSetEnabledEmailTemplatesArgs : ITransportable<TSetEnabledEmailTemplatesArgs>
    {
        /// <summary>
        /// The field holds the caller's collection by reference, so changes made to it before
        /// CreateTransport are sent.
        /// </summary>
        private readonly ICollection<BLBaseGUID> templates;
        private readonly bool enabled;

        public BLSetEnabledEmailTemplatesArgs(ICollection<BLBaseGUID> templates, bool enabled)
        {
            this.templates = templates;
            this.enabled = enabled;
        }

        public TSetEnabledEmailTemplatesArgs CreateTransport()
        {
            // The ids are converted on every call through PrepareGUIDArray, and the flag is copied
            // as it is.
            return new TSetEnabledEmailTemplatesArgs { ids = templates.PrepareGUIDArray(), enabled = enabled };
        }
    }
}
