using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.ReportsBase.Selectors;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.Settings.Games.JackpotInfo
{
    /// <summary>
    /// Who owns a game's bank or jackpot: the kind of owner and its name.
    /// </summary>
    internal class BLGameOwner
    {
        public BLGameOwner(TGameOwner transport, IServer server)
        {
            Type = TLConverter.GetTypesSelector("DYID_JACKPOT_OWNER_TYPE", server, transport.type);
            Name = transport.name;
        }

        public TypesSelector Type { get; }

        public string Name { get; }
    }
}
