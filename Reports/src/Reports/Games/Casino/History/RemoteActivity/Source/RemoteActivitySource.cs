using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.ReportsBase;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.History.RemoteActivity.Source
{
    /// <summary>
    /// What a remote activity came from (a game, a tournament, a promotion...), shown by its name;
    /// a source that an explorer shows links to it.
    /// </summary>
    internal class RemoteActivitySource : LinkValue, IExplorerLink
    {
        public RemoteActivitySource(TRemoteActivitySource source, IServer server)
            : base(source.name, true)
        {
            Guid = source.sourceId == null ? null : new BLGUID(source.sourceId, server);
        }

        /// <summary>
        /// The explorer that shows the source; empty when none does, which hides the link.
        /// </summary>
        public virtual string Explorer => string.Empty;

        public BLGUID Guid { get; }

        public override bool Showlink => base.Showlink && Explorer != string.Empty;
    }
}
