/*
 * Wraps a gold jackpot read from a TJackpot transport: its face, name, status selector, type,
 * current amount and up to two settings objects. The settings converter's result is read by
 * position, with the first entry becoming the active settings and the second the pending settings.
 * The constructor is protected, so instances come from derived classes. Converting back builds a
 * fresh TJackpot that holds the jackpot type and the active settings only.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.Settings.Games.JackpotInfo;
using Com.Torsatra.ServiceManager.ReportsBase.Selectors;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.Settings.Common
{
    internal class BLGoldJackpot : BLBaseLogicTransportable<TJackpot>
    {
        private readonly string face;
        private readonly string name;
        private readonly TypesSelector status;
        private readonly BLBaseGUID jackpotType;
        private readonly Money currentJackpotAmount;
        private readonly BLGoldJackpotSettings jackpotSettings;
        private readonly BLGoldJackpotSettings pendingSettings;

        protected BLGoldJackpot(TJackpot transport, IServer server)
            : base(transport)
        {
            this.face = transport.face;
            this.name = transport.name;
            // The status is resolved against the dictionary identified by DYID_JACKPOT_STATUS for
            // this server.
            this.status =
                ServiceManager.Reports.Common.TLConverter.GetTypesSelector
                   ("DYID_JACKPOT_STATUS", server, transport.status);
            this.jackpotType = new BLBaseGUID(transport.jackpotType);
            this.currentJackpotAmount =
                ServiceManager.Reports.Common.TLConverter.GetMoney(transport.currentAmount, false);

            // With an empty result both settings stay null, and with one entry only
            // PendingSettings is null. Each entry is cast to BLGoldJackpotSettings, which throws
            // InvalidCastException for any other settings type.
            var goldJackpotSettings = JackpotSettingsTransportConverter.GetJackpotSettings(transport.settings, server);
            if (goldJackpotSettings.Length > 0)
            {
                this.jackpotSettings = (BLGoldJackpotSettings)goldJackpotSettings[0];
            }

            if (goldJackpotSettings.Length > 1)
            {
                this.pendingSettings = (BLGoldJackpotSettings)goldJackpotSettings[1];
            }
        }

        public string Face
        {
            get { return this.face; }
        }

        public string Name
        {
            get { return this.name; }
        }
        public TypesSelector Status
        {
            get { return this.status; }
        }
        public Money CurrentJackpotAmount
        {
            get { return this.currentJackpotAmount; }
        }
        public BLGoldJackpotSettings JackpotSettings
        {
            get { return this.jackpotSettings; }
        }
        public BLGoldJackpotSettings PendingSettings
        {
            get { return this.pendingSettings; }
        }
        
        protected override TJackpot ConverToTransport()
        {
            TJackpot t = new TJackpot();
            t.jackpotType = ServiceManager.Reports.Common.TLConverter.PrepareGuid(this.jackpotType);
            // PendingSettings is not written here, so only the active settings travel back in the
            // transport.
            t.settings = JackpotSettingsTransportConverter.PrepareJackpotSettings(this.jackpotSettings);
            
            return t;
        }
    }
}
