/*
 * Converts internal links between the transport type TInternalLink and the InternalLink model,
 * mapping the link type between its server id and the InternalLinkType enum through the server's
 * link types passed in.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.ServerConstants;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Tools.Common.InternalLinks.Transport
{
    /// <summary>
    /// Maps links between the server's transport type and the model; no link stays none.
    /// </summary>
    internal static class InternalLinkTransportConverter
    {
        public static InternalLink Create(this TInternalLink internalLink, BLMessageInternalLinkTypes internalLinkTypes)
        {
            if (internalLink == null)
                return null;
            // The type id becomes the enum through a converter built from the given link types,
            // the object id becomes a base GUID, and the url is passed as is.
            return new InternalLink(new InternalLinkTypeEnumConverter(internalLinkTypes).CreateEnum(internalLink.type),
                internalLink.url, TLConverterBase.GetBaseGUID(internalLink.objectId));
        }

        public static TInternalLink ConvertToTransport(this InternalLink internalLink, BLMessageInternalLinkTypes internalLinkTypes)
        {
            if (internalLink == null)
                return null;
            return new TInternalLink
            {
                type = TLConverter.PrepareGuid(new InternalLinkTypeEnumConverter(internalLinkTypes).CreateId(internalLink.Type)),
                url = internalLink.Url,
                objectId = TLConverter.PrepareGuid(internalLink.ObjectId)
            };
        }
    }
}
