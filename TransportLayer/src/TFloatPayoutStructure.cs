/*
 * TPayoutStructure variant holding rows of percentages plus integer ranges for place indices and
 * player-count indices.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
	public class TFloatPayoutStructure : TPayoutStructure
	{
		public TPayoutPercentsRow[] percents;
		public TIntRange[] placesIndices;
		public TIntRange[] playersCountIndices;

		public TFloatPayoutStructure()
		{
		}
	}
}
