/*
 * A note row that names its author and its opponent twice, once by TGuid and once by login string.
 * It also holds a nullable date, a mark and a text.
 */
using System;

namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TPlayerNotesListItem : TIdentifiableTransportObject
    {
        public TGuid authorGuid;
        public string authorLogin;
        public DateTime? date;
        public string mark;
        public TGuid opponentGuid;
        public string opponentLogin;
        public string text;
    }
}
