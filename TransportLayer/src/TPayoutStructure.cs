/*
 * Base payout structure with a name and a structure type guid; the fixed, float and windfall
 * structures extend it.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
	public class TPayoutStructure : TIdentifiableTransportObject
	{
		public string name;
		public TGuid structureType;

		public TPayoutStructure()
		{
		}
	}
}
