/*
 * A read-only summary of one remote system, with its guid, integration type and name converted
 * once from a TRemoteSystemItem in the constructor.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.History.RemoteSystem
{
	public class BLRemoteSystemItem
	{
		private readonly string remoteSystemName;
		private readonly BLBaseGUID remoteSystemId;
		private readonly BLBaseGUID integrationType;

		public BLRemoteSystemItem(TRemoteSystemItem remoteSystem)
		{
			remoteSystemId = TLConverterBase.GetBaseGUID(remoteSystem.guid);
			// The integration type is kept as a bare guid, not as a TypesSelector as in
			// BLRemoteSystem.
			integrationType = TLConverterBase.GetBaseGUID(remoteSystem.integrationType);
			remoteSystemName = remoteSystem.name;
		}

		public string RemoteSystemName => remoteSystemName;

		public BLBaseGUID RemoteSystemId => remoteSystemId;

		public BLBaseGUID IntegrationType => integrationType;
	}
}
