/*
 * Notes query criteria: a date period, faces, login, player guids, text and marks. Here mark is a
 * string array, whereas TPlayerNotes holds a single mark string.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TPlayerNotesFilter : TBaseFilter
    {
        public TDateRange datePeriod;
        public string[] faces;
        public TGamerLogin login;
        public string[] mark;
        public TGuid[] playerGuids;
        public string text;
    }
}
