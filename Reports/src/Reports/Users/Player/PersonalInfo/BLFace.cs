/*
 * Wraps a transport face record in an object whose wallet id, name, site name and domain are fixed
 * at construction. Faces sort by name using ordinal comparison.
 */
using System;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.PersonalInfo
{
    public class BLFace : IComparable, IComparable<BLFace>
    {
        private readonly BLBaseGUID defaultFaceWallet;
        private readonly string domain;
        private readonly string name;
        private readonly string siteName;

        public BLFace(TFace transport)
        {
            defaultFaceWallet = TLConverterBase.GetBaseGUID(transport.defaultFaceWallet);
            name = transport.name;
            siteName = transport.siteName;
            domain = transport.domain;
        }

        public BLBaseGUID DefaultFaceWallet => defaultFaceWallet;

        public string Name => name;

        public string SiteName => siteName;

        public string Domain => domain;

        public int CompareTo(BLFace other)
        {
            // Ordinal comparison is case-sensitive, so "B" sorts before "a". A null other throws
            // when other.name is read.
            return string.CompareOrdinal(name, other.name);
        }

        public int CompareTo(object obj)
        {
            // The cast throws InvalidCastException for any non-BLFace argument.
            return CompareTo((BLFace) obj);
        }

        public string NameAndSiteName => $"{name} ({siteName})";
        
        /// <summary>
        /// For name A, site B and domain C this gives "A (B) [C]".
        /// </summary>
        public string Description => $"{NameAndSiteName} [{domain}]";

        public override string ToString()
        {
            return Description;
        }
    }
}
