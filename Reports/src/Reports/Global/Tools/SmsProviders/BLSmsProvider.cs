/*
 * Wraps an SMS provider transport for the editor, where only the name and the enabled flag can be
 * changed. The provider type read at load time is kept aside. ConverToTransport builds a fresh
 * transport from these three values, so the type goes back unchanged.
 */
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Tools.SmsProviders
{
    /// <summary>
    /// An SMS provider opened for editing: its name and whether messages go through it.
    /// </summary>
    internal class BLSmsProvider : BLBaseLogicTransportable<TSmsProvider>
    {
        private readonly TGuid providerType;

        protected BLSmsProvider(TSmsProvider provider, IServer server)
            : base(provider, server)
        {
            providerType = provider.providerType;
            Name = provider.name;
            Enabled = provider.enabled;
        }

        [CommonCategory]
        [DisplayText("Name")]
        public string Name { get; set; }

        [CommonCategory]
        [DisplayText("Enabled")]
        public bool Enabled { get; set; }

        public override string ToString()
        {
            return Name;
        }

        protected override TSmsProvider ConverToTransport()
        {
            // Only the name, the flag and the type are filled; no other field of the loaded
            // transport is copied.
            return new TSmsProvider { name = Name, enabled = Enabled, providerType = providerType };
        }
    }
}
