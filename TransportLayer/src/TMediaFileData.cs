/*
 * Carries file bytes together with fileSize and offset. Both are int, so neither can exceed
 * int.MaxValue.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TMediaFileData : TIdentifiableTransportObject
    {
        public byte[] data;
        public int fileSize;
        public int offset;
    }
}
