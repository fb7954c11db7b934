/*
 * Turns one SMS provider list transport into a read-only row. The name is copied, the provider
 * type becomes a selector from its dictionary on the given server, and the enabled flag becomes
 * the text shown in the State column: true gives Enabled and false gives Disabled. The caption is
 * the name, and GetOrderProperties names the three sortable columns.
 */
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.ReportsBase.Selectors;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Tools.SmsProviders
{
    /// <summary>
    /// A row of the SMS providers list.
    /// </summary>
    [ClassVersion("1.0")]
    public class SmsProviderReport : BLReportBase
    {
        public SmsProviderReport(TSmsProviderListItem provider, IServer server)
            : base(provider, server)
        {
            Name = provider.name;
            ProviderType = TLConverter.GetTypesSelector("DYID_SMS_PROVIDER_TYPE", server, provider.providerType);
            State = provider.enabled ? "Enabled" : "Disabled";
        }

        [CommonCategory]
        [DisplayText("Name")]
        public string Name { get; }

        [CommonCategory]
        [DisplayText("Type")]
        public TypesSelector ProviderType { get; }

        [CommonCategory]
        [DisplayText("State")]
        public string State { get; }

        public override string GetCaption()
        {
            return Name;
        }

        public override string[] GetOrderProperties()
        {
            return new[] { nameof(Name), nameof(ProviderType), nameof(State) };
        }
    }
}
