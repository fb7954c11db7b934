/*
 * A named group of operation type guids.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
	public class TTransactionHistoryGroup : TBaseTransportObject
	{
		public string name;
		public TGuid[] operationTypes;

		public TTransactionHistoryGroup()
		{
		}
	}
}
