/*
 * Identifiable mail preferences for a webmaster: the massSending and systemSending flags.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
	public class TWebmasterMailSettings : TIdentifiableTransportObject
	{
		public bool massSending;
		public bool systemSending;
		public TWebmaster webmaster;

		public TWebmasterMailSettings()
		{
		}
	}
}
