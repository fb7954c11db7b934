/*
 * Identifiable list entry for a payout structure: name, type guid and an editable flag.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
	public class TPayoutStructureListItem : TIdentifiableTransportObject
	{
		public bool editable;
		public string name;
		public TGuid structureType;

		public TPayoutStructureListItem()
		{
		}
	}
}
