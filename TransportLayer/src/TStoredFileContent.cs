/*
 * Identifiable wrapper holding the raw file bytes, kept apart from the TStoredFile metadata.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
	public class TStoredFileContent : TIdentifiableTransportObject
	{
		public byte[] content;

		public TStoredFileContent()
		{
		}
	}
}
