/*
 * Identifies one media file and records its size as an int and its source file name.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TMediaFile : TIdentifiableTransportObject
    {
        public int fileSize;
        public string sourceFileName;
    }
}
