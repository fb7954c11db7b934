/*
 * Carries template ids and the faces to enable them on, and turns both into the transport object
 * sent to the server.
 */
using System.Collections.Generic;
using System.Linq;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.BizLogic.Interfaces;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Tools.Templates.MessageTemplates.State
{
    /// <summary>
    /// Sets the faces on which templates enabled per face are enabled; no face disables them.
    /// </summary>
    internal class BLSetMailTemplateFacesArgs : ITransportable<TSetMailTemplateFacesArgs>
    {
        private readonly ICollection<BLBaseGUID> templates;
        /// <summary>
        /// This sequence is enumerated only in CreateTransport, so a lazy sequence is read at that
        /// time. An empty one sends an empty face array.
        /// </summary>
        private readonly IEnumerable<string> faces;

        public BLSetMailTemplateFacesArgs(ICollection<BLBaseGUID> templates, IEnumerable<string> faces)
        {
            this.templates = templates;
            this.faces = faces;
        }

        public TSetMailTemplateFacesArgs CreateTransport()
        {
            // ToArray takes the faces as they are at this moment.
            return new TSetMailTemplateFacesArgs { ids = templates.PrepareGUIDArray(), enabledOnFaces = faces.ToArray() };
        }
    }
}
