/*
 * Describes an opponent: public info in TPublicPlayerInfo, country as a TGuid, and group names and
 * attributes as arrays. It also holds a nullable registration date and a trusted flag.
 */
using System;

namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TOpponentPlayerInfo : TIdentifiableTransportObject
    {
        public TPlayerAttribute[] attributes;
        public TGuid country;
        public TPlayerGroupName[] groupNames;
        public TPublicPlayerInfo playerInfo;
        public DateTime? registrationDate;
        public bool trusted;
    }
}
