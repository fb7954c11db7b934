/*
 * Splits transaction history groups into a game array and a non-game array.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
	public class TTransactionHistoryFilterItems : TBaseTransportObject
	{
		public TTransactionHistoryGroup[] gameGroups;
		public TTransactionHistoryGroup[] nonGameGroups;

		public TTransactionHistoryFilterItems()
		{
		}
	}
}
