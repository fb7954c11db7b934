using Com.Torsatra.ServiceManager.BizLogic.Interfaces;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.Settings.PlayersChat.Advertisements
{
    /// <summary>
    /// One advertisement to save, with its state as loaded (null for a new one): an advertisement
    /// that the user left as it was goes with notChanged set.
    /// </summary>
    internal class BLAdvertisementArgs : ITransportable<TAdvertisement>
    {
        private readonly BLAdvertisementEditable advertisement;
        private readonly BLAdvertisementEditable initialAdvertisement;

        public BLAdvertisementArgs(BLAdvertisementEditable advertisement, BLAdvertisementEditable initialAdvertisement)
        {
            this.advertisement = advertisement;
            this.initialAdvertisement = initialAdvertisement;
        }

        public TAdvertisement CreateTransport()
        {
            TAdvertisement transport = advertisement.CreateTransport();
            transport.notChanged = advertisement.SameAs(initialAdvertisement);
            return transport;
        }
    }
}
