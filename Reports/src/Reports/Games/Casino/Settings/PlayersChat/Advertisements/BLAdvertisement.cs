/*
 * Wraps the server's answer to an advertisement save. The base object takes the transport and the
 * server, and only the name is copied out, which is also the text the object shows.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.Settings.PlayersChat.Advertisements
{
    /// <summary>
    /// An advertisement as the server answers a save.
    /// </summary>
    internal class BLAdvertisement : BLBaseSMObject
    {
        public BLAdvertisement(TAdvertisement transport, IServer server)
            : base(transport, server)
        {
            Name = transport.name;
        }

        public string Name { get; }

        public override string ToString()
        {
            return Name;
        }
    }
}
