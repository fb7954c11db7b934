/*
 * TBaseAdjustment variant that adds the webmaster it refers to.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
	public class TWebmasterAdjustment : TBaseAdjustment
	{
		public TWebmaster webmaster;

		public TWebmasterAdjustment()
		{
		}
	}
}
