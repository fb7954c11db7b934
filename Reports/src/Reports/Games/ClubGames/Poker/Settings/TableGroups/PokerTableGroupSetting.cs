/*
 * Holds the editable configuration of one poker table group: localized names keyed by language id,
 * tags, table attributes and many game, stake, timing and access settings. Names, tags and
 * attributes live in private collections that only the Set methods replace. Each Set method clears
 * its collection and copies the input in, so later changes to the caller's list do not reach the
 * setting. The constructor requires at least one name, so an instance never starts with an empty
 * name map.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.View.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.View.Game.TeenPattiSettingMaximum;


namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.TableGroups
{
    internal class PokerTableGroupSetting : Entity
    {
        /// <summary>
        /// Keyed by language id; AddName ensures that each value is a non-empty name for that
        /// language.
        /// </summary>
        private readonly Dictionary<BLBaseGUID, string> names;
        private readonly List<string> tags;
        private readonly List<PokerTableAttribute> attributes;

        public PokerTableGroupSetting(IReadOnlyDictionary<BLBaseGUID, string> names)
        {
            this.names = new Dictionary<BLBaseGUID, string>();
            tags = new List<string>();
            attributes = new List<PokerTableAttribute>();
            SetNames(names);
        }

        public void SetNames(IReadOnlyDictionary<BLBaseGUID, string> names)
        {
            // An empty map is rejected with ArgumentNullException as well, the same exception as
            // for null.
            if (names == null || !names.Any())
            {
                throw new ArgumentNullException(nameof(names));
            }

            // Clearing first replaces the whole set of names. A language missing from the new map
            // is dropped, and passing a key that was already present does not throw on Add.
            this.names.Clear();
            foreach (var keyValue in names)
            {
                AddName(keyValue.Key, keyValue.Value);
            }
        }

        private void AddName(BLBaseGUID languageId, string text)
        {
            if (languageId == null)
            {
                throw new ArgumentNullException(nameof(languageId));
            }

            // Empty strings are refused too, with ArgumentNullException rather than
            // ArgumentException.
            if (string.IsNullOrEmpty(text))
            {
                throw new ArgumentNullException(nameof(text));
            }

            names.Add(languageId, text);
        }
        
        public void SetTags(IReadOnlyList<string> tags)
        {
            if (tags == null)
            {
                throw new ArgumentNullException(nameof(tags));
            }

            this.tags.Clear();
            // Only the list itself is checked; null or empty tag strings are copied in as given.
            this.tags.AddRange(tags);
        }
        
        public void SetPokerTableAttributes(IReadOnlyList<PokerTableAttribute> attributes)
        {
            if (attributes == null)
            {
                throw new ArgumentNullException(nameof(attributes));
            }

            this.attributes.Clear();
            this.attributes.AddRange(attributes);
        }

        /// <summary>
        /// AsReadOnly wraps the live list, so a view taken earlier shows the tags set by later
        /// SetTags calls.
        /// </summary>
        public IReadOnlyList<string> Tags => tags.AsReadOnly();
        /// <summary>
        /// The internal dictionary is returned itself, typed as read-only, rather than wrapped in a
        /// separate view.
        /// </summary>
        public IReadOnlyDictionary<BLBaseGUID, string> Names => names;
        /// <summary>
        /// Like Tags, this is a read-only wrapper over the live attribute list that
        /// SetPokerTableAttributes refills.
        /// </summary>
        public IReadOnlyList<PokerTableAttribute> PokerTableAttributes => attributes.AsReadOnly();
        public bool Active { get; set; }
        public BLBaseGUID AccessRuleId { get; set; }
        public bool HideTable { get; set; }
        public BLBaseGUID ReconnectionAccessRuleId { get; set; }
        public BLBaseGUID ChatAccessibility { get; set; }
        public BLBaseGUID RakeStructureId { get; set; }
        public string Name { get; set; }
        public string GameName { get; set; }
        public string Password { get; set; }
        public BLDecimalRange BuyIn { get; set; }
        public decimal Cap { get; set; }
        public int MinOpenTables { get; set; }
        public int MaxOpenTables { get; set; }
        public int MinAvailableTables { get; set; }
        public int Seats { get; set; }
        public TimeSpan InitialTimeBank { get; set; }
        public TimeSpan AdditionalTimeBank { get; set; }
        public BLBaseGUID SharedType { get; set; }
        public BLBaseGUID ScoringType { get; set; }
        public BLBaseGUID RoyaltyType { get; set; }
        public BLBaseGUID FantasyType { get; set; }
        public TimeSpan FantasyTimeout { get; set; }
        public TimeSpan FirstStreetTimeout { get; set; }
        public TimeSpan NextStreetTimeout { get; set; }
        public decimal PointScore { get; set; }
        public BLBaseGUID BlindPosition { get; set; }
        public bool AnteForAllMixedGames { get; set; }
        public BLBaseGUID JackpotId { get; set; }
        public decimal AllInCashoutFee { get; set; }
        public BLDecimalRange Stake { get; set; }
        public decimal Ante { get; set; }
        public int MaxEntryPerPlayer { get; set; }
        public TimeSpan ActionTimeout { get; set; }
        public string JackpotName { get; set; }
        public long TimeToLayoutCards { get; set; }
        public int MaxEntries { get; set; }
        public TeenPattiGameParams TeenPattiGameParams { get; set; }
    }
}
