/*
 * Identifiable record pairing TStoredFile metadata with a TStoredFileContent.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
	public class TStoredDocument : TIdentifiableTransportObject
	{
		public TStoredFileContent fileContent;
		public TStoredFile storedFile;

		public TStoredDocument()
		{
		}
	}
}
