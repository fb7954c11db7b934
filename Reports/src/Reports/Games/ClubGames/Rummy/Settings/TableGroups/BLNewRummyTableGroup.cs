/*
 * Holds an editable set of rummy table group settings, copied from an existing group or filled
 * with defaults for a new one. Verify checks the settings and ConverToTransport turns them into a
 * TRummyTableGroup. Verify reads seat limits from the game found by name in the server's session
 * data, so GameName must name a rummy game there before it runs. The stake/fee pair and the buy-in
 * range come from Clone calls, while the localized names keep the dictionary reference the source
 * returns.
 */
using System.Collections.Generic;
using System.Linq;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.Games;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.Constants;
using Com.Torsatra.ServiceManager.Reports.Properties;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Rummy.Settings.TableGroups
{
    internal class BLNewRummyTableGroup : BLBaseLogicTransportable<TRummyTableGroup>
    {
        private bool active;

        private string gameName;

        private string name;

        /// <summary>
        /// Localized names keyed by BLBaseGUID; Verify wants at least one non-empty value.
        /// </summary>
        private IDictionary<BLBaseGUID, string> names;

        /// <summary>
        /// The action timeout and both time bank values stay in the units edited here and are
        /// multiplied by ConversionConsts.MILLISECONDS only in ConverToTransport.
        /// </summary>
        private long actionTimeout;

        private int seats;

        private long initialTimeBank;

        private long additionalTimeBank;

        /// <summary>
        /// Sent to the server as scoreLimit.
        /// </summary>
        private int limit;

        /// <summary>
        /// From is the stake and To is the fee, as ConverToTransport maps them.
        /// </summary>
        private readonly BLDecimalPair stakeFee;

        /// <summary>
        /// From is the minimum buy-in and To is the maximum.
        /// </summary>
        private readonly BLDecimalRange minMaxBuyIn;

        private string password;

        /// <summary>
        /// Supplies the rummy game dictionary read by Game and the shared type GUID sent on
        /// conversion.
        /// </summary>
        private readonly BLSessionData sessionData;

        /// <summary>
        /// Copies an existing group for editing or a status change, keeping its Guid wrapped in a
        /// new BLGUID.
        /// </summary>
        public BLNewRummyTableGroup(BLRummyTableGroup rummyTableGroup)
        {
            gameName = rummyTableGroup.Game.Name;
            stakeFee = (BLDecimalPair) rummyTableGroup.StakeFee.Clone();
            minMaxBuyIn = (BLDecimalRange) rummyTableGroup.MinMaxBuyIn.Clone();
            name = rummyTableGroup.Name;
            names = rummyTableGroup.Names;
            seats = rummyTableGroup.Seats;
            limit = rummyTableGroup.Limit;
            active = rummyTableGroup.Active;
            actionTimeout = rummyTableGroup.ActionTimeout;
            initialTimeBank = rummyTableGroup.InitialTimeBank;
            additionalTimeBank = rummyTableGroup.AdditionalTimeBank;
            password = rummyTableGroup.Password;
            sessionData = rummyTableGroup.SessionData;
            Guid = new BLGUID(rummyTableGroup.Guid);
        }

        /// <summary>
        /// Starts a new group with 2 seats, an action timeout of 30, a time bank of 60 and an auto
        /// increment of 10. Name, game name and password stay null, Active is false and no Guid is
        /// set.
        /// </summary>
        public BLNewRummyTableGroup(IServer server)
        {
            limit = 0;
            actionTimeout = 30;
            seats = 2;
            initialTimeBank = 60;
            additionalTimeBank = 10;
            stakeFee = new BLDecimalPair();
            minMaxBuyIn = new BLDecimalRange();
            names = new Dictionary<BLBaseGUID, string>();
            sessionData = SessionDataCache.Instance[server];
        }

        public string GameName
        {
            get => gameName;
            set => gameName = value;
        }

        public int Limit
        {
            get => limit;
            set => limit = value;
        }

        public string Name
        {
            get => name;
            set => name = value;
        }

        public IDictionary<BLBaseGUID, string> Names
        {
            get => names;
            set => names = value;
        }

        public BLDecimalRange MinMaxBuyIn => minMaxBuyIn;

        public int Seats
        {
            get => seats;
            set => seats = value;
        }

        public long ActionTimeout
        {
            get => actionTimeout;
            set => actionTimeout = value;
        }

        public long InitialTimeBank
        {
            get => initialTimeBank;
            set => initialTimeBank = value;
        }

        public long AdditionalTimeBank
        {
            get => additionalTimeBank;
            set => additionalTimeBank = value;
        }

        public BLDecimalPair StakeFee => stakeFee;

        public string Password
        {
            get => password;
            set => password = value;
        }

        public bool Active
        {
            get => active;
            set => active = value;
        }

        /// <summary>
        /// Looked up anew on every read from the game name, so Verify uses whatever GameName holds
        /// at that moment.
        /// </summary>
        private BLBaseClubGame Game
        {
            get { return (BLBaseClubGame)sessionData.GamesConfig.RummyGamesDictionary[gameName]; }
        }

        /// <summary>
        /// Runs every check rather than stopping at the first failure and returns all messages; an
        /// empty collection means the settings passed.
        /// </summary>
        public ICollection<string> Verify()
        {
            ICollection<string> errors = new List<string>();

            // All is true on an empty dictionary, so having no names at all fails just as
            // all-empty names do.
            if (names.All(name => string.IsNullOrEmpty(name.Value)))
            {
                errors.Add("Table Group Name" + Resources.CANT_BE_EMPTY);
            }

            int minSeats = Game.MinSeats;
            int maxSeats = Game.MaxSeats;

            if (seats < minSeats || seats > maxSeats)
            {
                errors.Add(string.Format(Resources.SEATS_COUNT_CONSTRAINTS_FOR_GAME, minSeats, maxSeats, Game.Caption));
            }

            if (actionTimeout <= 0)
            {
                errors.Add(Resources.ACTION_TIMEOUT_CANT_BE_NULL);
            }

            // Lifted comparisons with null are false, so this fails only for a non-positive value
            // or when exactly one side is null; both null passes here and in the next check.
            if (minMaxBuyIn.From <= 0 || minMaxBuyIn.To <= 0
                || (minMaxBuyIn.From != null && minMaxBuyIn.To == null)
                || (minMaxBuyIn.From == null && minMaxBuyIn.To != null))
            {
                errors.Add(Resources.MIN_BUYIN_AND_MAX_BUYIN_CANT_BE_NEGATIVE);
            }
            else if (minMaxBuyIn.From > minMaxBuyIn.To)
            {
                errors.Add(Resources.MIN_BUYIN_MUST_BE_LESS_MAX_BUIYIN);
            }

            if (stakeFee.From == null || stakeFee.From <= 0)
            {
                errors.Add(Resources.STAKE_MUST_BE_POSITIVE);
            }

            // A null stake or fee makes sum null and the comparison false. For example, stake 5,
            // fee 1 and minimum buy-in 5 give 6 > 5 and an error.
            decimal? sum = stakeFee.From + stakeFee.To;
            if (sum > minMaxBuyIn.From && minMaxBuyIn.From != null)
            {
                errors.Add(Resources.SUM_OF_STAKE_AND_FEE_CANT_BE_GREATER_THAN_MIN_BUYIN);
            }

            if (initialTimeBank <= 0)
            {
                errors.Add("Time Bank" + Resources.CANT_BE_EMPTY);
            }

            if (additionalTimeBank <= 0)
            {
                errors.Add("Time Bank autoincrement amount" + Resources.CANT_BE_EMPTY);
            }

            return errors;
        }

        protected override TRummyTableGroup ConverToTransport()
        {
            // Times are scaled by ConversionConsts.MILLISECONDS, and shareType is always the
            // session's Shared constant.
            return new TRummyTableGroup
            {
                gameName = gameName,
                scoreLimit = limit,
                minBuyIn = TLConverter.PrepareMoney(minMaxBuyIn.From),
                maxBuyIn = TLConverter.PrepareMoney(minMaxBuyIn.To),
                stake = TLConverter.PrepareMoney(stakeFee.From),
                fee = TLConverter.PrepareMoney(stakeFee.To),
                names = TLConverter.PrepareLocalizedStrings(names),
                seats = seats,
                active = active,
                actionTimeout = actionTimeout*ConversionConsts.MILLISECONDS,
                initialTimeBank = initialTimeBank*ConversionConsts.MILLISECONDS,
                additionalTimeBank = additionalTimeBank*ConversionConsts.MILLISECONDS,
                password = TLConverter.PrepareString(password),
                shareType = TLConverter.PrepareGuid(sessionData.Constants.SharedTypes.Shared),
            };
        }

        /// <summary>
        /// Fixed caption, the same for every group.
        /// </summary>
        public override string ToString()
        {
            return "Rummy Table Group";
        }
    }
}
