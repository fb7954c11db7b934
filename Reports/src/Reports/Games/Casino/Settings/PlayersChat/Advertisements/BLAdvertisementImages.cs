using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.Settings.PlayersChat.Advertisements
{
    /// <summary>
    /// The image and the preview image of one advertisement; the Guid is the advertisement's.
    /// </summary>
    internal class BLAdvertisementImages : BLBaseSMObject
    {
        public BLAdvertisementImages(TAdvertisement transport, IServer server)
            : base(transport, server)
        {
            Image = transport.imageValue;
            PreviewImage = transport.previewImageValue;
        }

        public byte[] Image { get; }

        public byte[] PreviewImage { get; }
    }
}
