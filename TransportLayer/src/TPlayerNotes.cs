/*
 * A note made of two strings, a mark and a text. TOpponentStatistics holds one note in each
 * direction.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TPlayerNotes : TBaseTransportObject
    {
        public string mark;
        public string text;
    }
}
