/*
 * Groups a game bonus's keyed description texts, expiration, release settings and optional games
 * filter rule id, with value copying and value equality. Clone goes through the private copy
 * constructor, which builds new dictionary, expiration, release settings and filter id objects, so
 * the clone holds its own instances of these. Equals(object) checks null, identity and exact
 * runtime type before the private member-wise comparison.
 */
using System.Collections.Generic;
using System.Linq;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Promotions.Common.Ticket;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Promotions.Common.GameBonus
{
    class GameBonusSettings : ICloneable<GameBonusSettings>
    {
        /// <summary>
        /// Stores the given objects as they are without copying, so the caller's dictionary stays
        /// shared with this instance.
        /// </summary>
        public GameBonusSettings(IDictionary<BLBaseGUID, string> descriptions, BLExpiration expiration, GameBonusReleaseSettings releaseSettings)
        {
            Descriptions = descriptions;
            Expiration = expiration;
            ReleaseSettings = releaseSettings;
        }

        public GameBonusSettings()
        {
            Descriptions = new Dictionary<BLBaseGUID, string>();
            Expiration = new BLExpiration();
            ReleaseSettings = new GameBonusReleaseSettings();
        }

        private GameBonusSettings(GameBonusSettings settings)
        {
            Descriptions = new Dictionary<BLBaseGUID, string>(settings.Descriptions);
            Expiration = new BLExpiration(settings.Expiration);
            ReleaseSettings = new GameBonusReleaseSettings(settings.ReleaseSettings);

            // A null filter rule id stays null in the copy instead of being passed to the
            // BLBaseGUID constructor.
            if (settings.GamesFilterRuleId != null)
                GamesFilterRuleId = new BLBaseGUID(settings.GamesFilterRuleId);
        }

        public IDictionary<BLBaseGUID, string> Descriptions { get; }
        public BLExpiration Expiration { get; }
        public BLBaseGUID GamesFilterRuleId { get; set; }
        public GameBonusReleaseSettings ReleaseSettings { get; }

        public GameBonusSettings Clone()
        {
            return new GameBonusSettings(this);
        }

        private bool Equals(GameBonusSettings other)
        {
            // SequenceEqual compares key/value pairs in enumeration order, so both dictionaries
            // must yield the same pairs in the same order to count as equal.
            return Descriptions.SequenceEqual(other.Descriptions)
                && Expiration.Equals(other.Expiration) 
                && Equals(GamesFilterRuleId, other.GamesFilterRuleId) 
                && ReleaseSettings.Equals(other.ReleaseSettings);
        }

        public override bool Equals(object obj)
        {
            if (obj is null)
                return false;

            if (ReferenceEquals(this, obj))
                return true;

            if (obj.GetType() != GetType())
                return false;

            return Equals((GameBonusSettings)obj);
        }

        public override int GetHashCode()
        {
            unchecked
            {
                // Pair hashes are summed, so this part does not depend on enumeration order: pairs
                // A and B give hA + hB either way.
                int hashCode = Descriptions != null ? Descriptions.Aggregate(0, (h, p) => h + ((p.Key.GetHashCode() * 397) ^ (p.Value != null ? p.Value.GetHashCode() : 0))) : 0;
                hashCode = (hashCode * 397) ^ (Expiration != null ? Expiration.GetHashCode() : 0);
                hashCode = (hashCode * 397) ^ (ReleaseSettings != null ? ReleaseSettings.GetHashCode() : 0);
                return hashCode;
            }
        }
    }
}
