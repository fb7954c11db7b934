using System;
using System.Collections.Generic;
using System.Linq;
using Com.Torsatra.ServiceManager.General;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.BizLogic.Interfaces;
using Com.Torsatra.ServiceManager.Reports.Common.Dictionaries;
using Com.Torsatra.ServiceManager.Reports.Common.ServerConstants;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.Settings.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.Settings.Games.FugaSettings;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common;
using Com.Torsatra.ServiceManager.ReportsBase.Selectors;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Common
{
    /// <summary>
    /// Turns the values of the reports' filters and objects into the transport values the server
    /// takes, and server ids into selectors. An empty choice goes as null: no restriction.
    /// </summary>
    public static class TLConverter
    {
        public static decimal GetDecimal(TDecimal value)
        {
            return TLConverterBase.GetDecimal(value);
        }

        public static decimal GetDecimal(TMoney money)
        {
            return TLConverterBase.GetDecimal(money?.value);
        }

        public static decimal GetDecimal(TChips chips)
        {
            return new Chips(chips).Value;
        }

        /// <summary>
        /// The captcha asked of a player; null when none was asked.
        /// </summary>
        public static BLCaptcha GetCaptcha(TCaptcha captcha)
        {
            return captcha == null ? null : new BLCaptcha(captcha);
        }

        public static decimal? GetDecimalNullable(TDecimal value)
        {
            return TLConverterBase.GetDecimalNullable(value);
        }

        public static TDecimal PrepareDecimal(decimal? value)
        {
            return TLConverterBase.PrepareDecimal(value);
        }

        public static DateTime GetDateTime(DateTime? date)
        {
            return TLConverterBase.GetDateTime(date);
        }

        public static DateTime? PrepareDateTime(DateTime date)
        {
            return date;
        }

        public static BLBaseGUID GetBaseGUID(TGuid guid)
        {
            return TLConverterBase.GetBaseGUID(guid);
        }

        /// <summary>
        /// A yes/no choice of the SYNTH_TRUSTED_NOT_TRUSTED dictionaries: id 1 is true, id 2 false;
        /// no value gives null.
        /// </summary>
        public static BLBaseGUID GetBooleanGuid(bool? value)
        {
            return value.HasValue ? new BLBaseGUID(0, value.Value ? 1 : 2) : null;
        }

        /// <summary>
        /// The reverse of GetBooleanGuid: any other id (the "any" choice) gives null.
        /// </summary>
        public static bool? PrepareNullableBool(TypesSelector selector)
        {
            return PrepareNullableBool(selector?.Selected);
        }

        public static bool? PrepareNullableBool(BLBaseGUID value)
        {
            if (new BLBaseGUID(0, 1).Equals(value))
                return true;
            return new BLBaseGUID(0, 2).Equals(value) ? false : (bool?)null;
        }

        public static TimeSpan? GetTimeSpan(long? milliseconds)
        {
            return TLConverterBase.GetTimeSpan(milliseconds);
        }

        public static TimeSpan GetTimeSpan(long milliseconds)
        {
            return TimeSpan.FromMilliseconds(milliseconds);
        }

        public static long? PrepareMilliseconds(TimeSpan? span)
        {
            return span.HasValue ? (long)span.Value.TotalMilliseconds : (long?)null;
        }

        public static long PrepareMilliseconds(TimeSpan span)
        {
            return (long)span.TotalMilliseconds;
        }

        /// <summary>
        /// The period; with wholeDays the period runs from the start of its first day to the end
        /// of its last day. No period gives null, or an open range when returnNullIfEmpty is false.
        /// </summary>
        public static TDateRange PrepareDateRange(this BLDateTimeRange range, bool wholeDays = false, bool returnNullIfEmpty = true)
        {
            if (range == null || range.IsEmpty)
                return returnNullIfEmpty ? null : new TDateRange();
            if (!wholeDays)
                return range.CreateTransport();
            return new TDateRange { start = range.From?.Date, end = range.To?.Date.AddDays(1).AddTicks(-1) };
        }

        public static TDecimalRange PrepareDecimalRange(this BLDecimalRange range)
        {
            return range == null || range.IsEmpty ? null : range.CreateTransport();
        }

        public static TLongRange PrepareLongRange(this BLLongRange range)
        {
            return range == null || range.IsEmpty ? null : range.CreateTransport();
        }

        public static TIntRange PrepareInRangeFilter(BLIntRangeFilter range)
        {
            return range == null || range.IsEmpty ? null : range.CreateTransport();
        }

        public static BLDecimalRange GetDecimalRange(TDecimal from, TDecimal to)
        {
            return new BLDecimalRange(GetDecimalNullable(from), GetDecimalNullable(to));
        }

        /// <summary>
        /// The chosen faces; null when all or none are chosen (no restriction).
        /// </summary>
        public static string[] PrepareNetworkNamesArray(this GroupedMultiSelector<string, string> faces)
        {
            IReadOnlyList<string> selected = faces?.GetSelectedKeysEmptyWhenAllSelected();
            return selected == null || selected.Count == 0 ? null : selected.ToArray();
        }

        /// <summary>
        /// The text of the id in the server dictionary; empty when the dictionary lacks it.
        /// </summary>
        public static string GetDictionaryValueByKey(string dictionaryId, TGuid id, IServer server)
        {
            BLBaseGUID key = GetBaseGUID(id);
            return key != null && AllDictionaries.Instance.GetDictionary(dictionaryId, server).TryGetValue(key, out string value)
                ? value
                : string.Empty;
        }

        public static TAttributeState[] PrepareAttributeStates(IReadOnlyDictionary<object, bool?> states)
        {
            return Reports.Common.Attributes.AttributeStatesConverter.PrepareAttributeStates(states);
        }

        /// <summary>
        /// The states that a three-state filter field holds, as PrepareAttributeStates sends them.
        /// </summary>
        public static TAttributeState[] PrepareAttributeStates(BaseUI.ThreeState.IThreeStateMultiSelector selector)
        {
            return PrepareAttributeStates(selector?.States);
        }

        /// <summary>
        /// The captions of the selected items, for lists whose items the server knows by name
        /// (faces); null when none is selected.
        /// </summary>
        public static T[] PrepareArray<T>(ListSelector selector)
        {
            IReadOnlyList<BLBaseGUID> ids = selector?.GetSelectedIds();
            return ids == null || ids.Count == 0 ? null : ids.Select(id => (T)(object)selector.Items[id]).ToArray();
        }

        /// <summary>
        /// The selected ids; null when none is selected.
        /// </summary>
        public static TGuid[] PrepareGUIDArray(this ListSelector selector)
        {
            return selector == null ? null : PrepareGUIDArray(selector.GetSelectedIds());
        }

        /// <summary>
        /// The selected ids; with none selected, an empty array when sendEmpty is set, else null.
        /// </summary>
        public static TGuid[] PrepareGUIDArray(ListSelector selector, bool sendEmpty)
        {
            return PrepareGUIDArray(selector) ?? (sendEmpty ? new TGuid[0] : null);
        }

        /// <summary>
        /// As above; with none selected and allWhenNoneSelected set, the ids of all the items.
        /// </summary>
        public static TGuid[] PrepareGUIDArray(ListSelector selector, bool sendEmpty, bool allWhenNoneSelected)
        {
            if (allWhenNoneSelected && selector != null && selector.GetSelectedIds().Count == 0)
                return PrepareGUIDArray(selector.Items.Keys);
            return PrepareGUIDArray(selector, sendEmpty);
        }

        public static TGuid[] PrepareGUIDArray(IBaseMultiSelector<BLBaseGUID> selector)
        {
            return selector == null ? null : PrepareGUIDArray(selector.GetSelectedIds());
        }

        public static TGuid[] PrepareGUIDArray(this GroupedMultiSelector<BLBaseGUID, string> selector)
        {
            return selector == null ? null : PrepareGUIDArray(selector.GetSelectedIds());
        }

        public static TGuid[] PrepareGUIDArray(this GroupedComboItemsMultiSelector<BLBaseGUID, string> selector)
        {
            return selector == null ? null : PrepareGUIDArray(selector.GetSelectedIds());
        }

        public static TGuid[] PrepareGUIDArray(this BaseMultiSelector<BLBaseGUID, string> selector)
        {
            return selector == null ? null : PrepareGUIDArray(selector.GetSelectedIds());
        }

        public static TGuid[] PrepareGUIDArray(this IEnumerable<BLBaseGUID> ids)
        {
            TGuid[] guids = ids?.Where(id => id != null).Select(id => id.CreateTransport()).ToArray();
            return guids == null || guids.Length == 0 ? null : guids;
        }

        /// <summary>
        /// The ids of a transport array; an empty list for none.
        /// </summary>
        public static List<BLBaseGUID> GetBaseGuidList(this TGuid[] guids)
        {
            return (guids ?? new TGuid[0]).Select(TLConverterBase.GetBaseGUID).ToList();
        }

        public static TGuid[] PrepareGUIDArray(this BLBaseGUID id)
        {
            return id == null ? null : new[] { id.CreateTransport() };
        }

        /// <summary>
        /// The ids of the objects.
        /// </summary>
        public static TGuid[] PrepareGUIDArray(this IEnumerable<BLBase> objects)
        {
            return PrepareGUIDArray(objects?.Select(obj => (BLBaseGUID)obj.Guid));
        }

        public static TGuid[] PrepareGuidArray(this IEnumerable<BLBaseGUID> ids)
        {
            return PrepareGUIDArray(ids);
        }

        /// <summary>
        /// The id as the server takes it.
        /// </summary>
        public static TGuid GetGuid(this BLBaseGUID id)
        {
            return PrepareGuid(id);
        }

        /// <summary>
        /// Who started an operation; null for an operation of the system itself.
        /// </summary>
        internal static BLInitiator GetInitiator(this TInitiator initiator)
        {
            return initiator == null ? null : new BLInitiator(initiator);
        }

        /// <summary>
        /// The trimmed text; null for an empty one.
        /// </summary>
        public static string PrepareString(this string value)
        {
            return string.IsNullOrWhiteSpace(value) ? null : value.Trim();
        }

        /// <summary>
        /// The text that the server sent; with withErrorInfo, followed by what the server says is
        /// wrong with it, when it says so.
        /// </summary>
        public static string ProcessXmlValidString(TXmlValidString text, bool withErrorInfo)
        {
            if (text == null)
                return null;
            return withErrorInfo && !string.IsNullOrEmpty(text.errorInfo) ? text.value + " (" + text.errorInfo + ")" : text.value;
        }

        public static TGuid PrepareGuid(BLBaseGUID id)
        {
            return id?.CreateTransport();
        }

        /// <summary>
        /// The id typed in a filter; null for an empty text.
        /// </summary>
        public static TGuid PrepareGuid(string id)
        {
            string text = PrepareString(id);
            return text == null ? null : new BLBaseGUID(text).CreateTransport();
        }

        /// <summary>
        /// The one id typed in a filter as a list; null for an empty text.
        /// </summary>
        public static TGuid[] PrepareGUIDArray(string id)
        {
            TGuid guid = PrepareGuid(id);
            return guid == null ? null : new[] { guid };
        }

        public static TGuid PrepareSelected(this TypesSelector selector)
        {
            return selector?.Selected?.CreateTransport();
        }

        public static TypesSelector GetTypesSelector(this string dictionaryId, IServer server, TGuid id)
        {
            return GetTypesSelector(dictionaryId, server, TLConverterBase.GetBaseGUID(id));
        }

        public static TypesSelector GetTypesSelector<T>(string dictionaryId, IServer server, T id) where T : BLBaseGUID
        {
            return new TypesSelector(dictionaryId, server, id);
        }

        /// <summary>
        /// A selector of the dictionary with nothing selected yet, for a new object.
        /// </summary>
        public static TypesSelector GetTypesSelector(string dictionaryId, IServer server, bool emptyAllowed)
        {
            return new TypesSelector(dictionaryId, server, null, emptyAllowed);
        }

        public static ListSelector GetListSelector(string dictionaryId, IServer server)
        {
            return new ListSelector(AllDictionaries.Instance.GetDictionary(dictionaryId, server));
        }

        public static ListSelector GetListSelector(string dictionaryId, IServer server, bool emptyListAllowed)
        {
            return new ListSelector(AllDictionaries.Instance.GetDictionary(dictionaryId, server), emptyListAllowed);
        }

        /// <summary>
        /// The transport objects of the business objects; null for no list.
        /// </summary>
        public static T[] PrepareBizObjectListToTransportArray<T, B>(this IEnumerable<B> objects) where B : ITransportable<T>
        {
            return objects?.Select(obj => obj.CreateTransport()).ToArray();
        }

        /// <summary>
        /// The date of a birthday; null when none is known.
        /// </summary>
        public static DateTime? GetBirthday(TBirthday birthday)
        {
            if (birthday == null || birthday.year <= 0 || birthday.month <= 0 || birthday.day <= 0)
                return null;
            return new DateTime(birthday.year, birthday.month, birthday.day);
        }

        /// <summary>
        /// The birthday as the server takes it; null when none is known.
        /// </summary>
        public static TBirthday PrepareBirthday(BLBirthday birthday)
        {
            return birthday == null ? null : new TBirthday { year = birthday.Date.Year, month = birthday.Date.Month, day = birthday.Date.Day };
        }

        public static BLUser GetUser(this TUser user, IServer server)
        {
            return user == null ? null : new BLUser(user, server);
        }

        /// <summary>
        /// The user as the server takes it; null for none.
        /// </summary>
        public static TUser PrepareUser(this BLUser user)
        {
            return user?.CreateTransport();
        }

        /// <summary>
        /// Amounts per currency; a missing array gives an empty list.
        /// </summary>
        public static IReadOnlyList<CurrencyMoney> GetCurrencyMoneysArray(TCurrencyMoney[] moneys)
        {
            return moneys == null ? new List<CurrencyMoney>() : moneys.Select(money => new CurrencyMoney(money)).ToList();
        }

        /// <summary>
        /// The amounts as the server takes them; null when there are none.
        /// </summary>
        public static TCurrencyMoney[] PrepareCurrencyMoneysArray(IEnumerable<CurrencyMoney> moneys)
        {
            return moneys == null || !moneys.Any() ? null : moneys.Select(money => money.CreateTransport()).ToArray();
        }

        internal static BLWebmaster GetWebmaster(TWebmaster webmaster, IServer server)
        {
            return webmaster == null ? null : new BLWebmaster(webmaster, server);
        }

        /// <summary>
        /// The player of a user record, of a player record (with its player fields), of an agent
        /// or of a gamer; null for none.
        /// </summary>
        internal static BLPlayer GetPlayer(TUser user, IServer server)
        {
            if (user == null)
                return null;
            return user is TPlayer player ? new BLPlayer(player, server) : new BLPlayer(user, server);
        }

        internal static BLPlayer GetPlayer(TAgentInfo agent, IServer server)
        {
            return agent == null ? null : new BLPlayer(agent, server);
        }

        internal static BLPublicPlayerInfo GetPublicPlayerInfo(TPublicPlayerInfo player, IServer server)
        {
            return player == null ? null : new BLPublicPlayerInfo(player, server);
        }

        internal static BLAgentInfo GetAgentInfo(TAgentInfo agent, IServer server)
        {
            return agent == null ? null : new BLAgentInfo(agent, server);
        }

        internal static BLPlayer GetPlayer(TGamer gamer, IServer server)
        {
            return gamer == null ? null : new BLPlayer(gamer, server);
        }

        internal static BLGamer GetGamer(this TGamer gamer, IServer server)
        {
            return gamer == null ? null : new BLGamer(gamer, server);
        }

        public static BLGUID GetGUID(this IServer server, TGuid guid)
        {
            return guid == null ? null : new BLGUID(guid, server);
        }

        /// <summary>
        /// Zero with no wallet for a null amount; isWPNId marks an amount shown with extended
        /// precision.
        /// </summary>
        public static Money GetMoney(this TMoney money, bool isWPNId = false)
        {
            return GetMoneyNullable(money, isWPNId) ?? Money.ZERO;
        }

        /// <summary>
        /// The selected amounts, each with no wallet; null when none is selected.
        /// </summary>
        public static TMoney[] PrepareMoneyArray(CollectionMultiSelector selector)
        {
            return selector == null || selector.Selected.Count == 0
                ? null
                : selector.Selected.Select(value => PrepareMoney(Convert.ToDecimal(value))).ToArray();
        }

        public static TMoney[] PrepareMoneyArray(IEnumerable<Money> amounts)
        {
            return amounts?.Select(amount => PrepareMoney(amount)).ToArray();
        }

        public static Money? GetMoneyNullable(this TMoney money, bool isWPNId = false)
        {
            if (money == null)
                return null;
            return new Money(money.value.GetDecimal(), TLConverterBase.GetBaseGUID(money.wallet), isWPNId);
        }

        /// <summary>
        /// A plain amount names no pocket, so the wallet pocket is not read: it is in the cash pocket.
        /// </summary>
        public static Money GetMoney(this TMoney money, BLWalletPocket walletPocket, bool isWPNId = false)
        {
            return GetMoney(money, isWPNId);
        }

        /// <summary>
        /// The amount in its wallet and pocket; the pocket is read through the server's pocket
        /// codes, and stays null when they are unknown. Null transport gives zero.
        /// </summary>
        public static Money GetMoney(this TPocketMoney money, BLWalletPocket walletPocket, bool isWPNId = false)
        {
            if (money == null)
                return Money.ZERO;
            return new Money(money.value.GetDecimal(), TLConverterBase.GetBaseGUID(money.wallet),
                walletPocket?.GetPocketType(TLConverterBase.GetBaseGUID(money.pocket)), isWPNId);
        }

        public static TMoney PrepareMoney(Money money)
        {
            return money.CreateTransport();
        }

        public static TMoney PrepareMoney(this Money? money)
        {
            return money?.CreateTransport();
        }

        public static TMoney PrepareMoney(decimal value, BLBaseGUID wallet)
        {
            return PrepareMoney(new Money(value, wallet, false));
        }

        public static TMoney PrepareMoney(decimal? value)
        {
            return value == null ? null : new TMoney { value = TLConverterBase.PrepareDecimal(value.Value) };
        }

        public static BLDecimalPair GetDecimalPair(TMoney from, TMoney to)
        {
            return new BLDecimalPair(GetMoneyNullable(from)?.Value, GetMoneyNullable(to)?.Value);
        }

        public static BLDecimalRange GetDecimalRange(TMoney from, TMoney to)
        {
            return new BLDecimalRange(GetMoneyNullable(from)?.Value, GetMoneyNullable(to)?.Value);
        }

        /// <summary>
        /// The two amounts as a range; null when neither is set.
        /// </summary>
        public static TDecimalRange PrepareDecimalRange(BLDecimalPair pair)
        {
            return pair == null || pair.IsEmpty ? null : new TDecimalRange { low = PrepareDecimal(pair.From), high = PrepareDecimal(pair.To) };
        }

        /// <summary>
        /// The text in the server's default language, else the first text given; null for none.
        /// </summary>
        public static string GetLocalizedString(TLocalizedString[] strings, IServer server)
        {
            IDictionary<BLBaseGUID, string> texts = GetLocalizedStrings(strings);
            BLBaseGUID language = SessionDataCache.Instance[server].DefaultLanguageId;
            if (language != null && texts.TryGetValue(language, out string text) && !string.IsNullOrEmpty(text))
                return text;
            return texts.Values.FirstOrDefault(value => !string.IsNullOrEmpty(value));
        }

        /// <summary>
        /// The texts by language id.
        /// </summary>
        public static IDictionary<BLBaseGUID, string> GetLocalizedStrings(this TLocalizedString[] strings)
        {
            var texts = new Dictionary<BLBaseGUID, string>();
            foreach (TLocalizedString text in strings ?? new TLocalizedString[0])
                texts[TLConverterBase.GetBaseGUID(text.language)] = text.value;
            return texts;
        }

        /// <summary>
        /// The non-empty texts, each with its language id.
        /// </summary>
        public static TLocalizedString[] PrepareLocalizedStrings(this IDictionary<BLBaseGUID, string> texts)
        {
            return (texts ?? new Dictionary<BLBaseGUID, string>())
                .Where(pair => !string.IsNullOrEmpty(pair.Value))
                .Select(pair => new TLocalizedString { language = pair.Key.PrepareGuid(), value = pair.Value })
                .ToArray();
        }

        /// <summary>
        /// The game math that the array holds, by its kind; null when it holds none.
        /// </summary>
        public static BLBaseGameMath GetGameMath(TAbstractGameMath[] gameMath)
        {
            switch (gameMath?.FirstOrDefault())
            {
                case null:
                    return null;
                case TFightingKingsPokerGameMath fightingKings:
                    return new BLFightingKingsPokerGameMath(fightingKings);
                case TCasinoGameMath casino:
                    return new BLCasinoGameMath(casino);
                default:
                    throw new LogicException("Unknown game math type: " + gameMath[0].GetType());
            }
        }

        public static TAbstractGameMath[] PrepareGameMath(BLBaseGameMath gameMath)
        {
            return gameMath == null ? null : new[] { gameMath.CreateTransport() };
        }

        /// <summary>
        /// The additional table settings of the kinds that are edited here; null for none or for
        /// another kind.
        /// </summary>
        public static BLAdditionalGameSettings GetAdditionalGameSettings(TAdditionalGameTableSettings settings)
        {
            switch (settings)
            {
                case TFugaGameTableSettings fuga:
                    return new BLFugaGameSettings(fuga);
                case TFugaJPTableSettings jokerPoker:
                    return new BLFugaGameSettings(jokerPoker);
                default:
                    return null;
            }
        }

        public static ICollection<decimal> GetDecimalArray(this TDecimal[] values)
        {
            return (values ?? new TDecimal[0]).Select(value => value.GetDecimal()).ToList();
        }

        public static TDecimal[] PrepareDecimalArray(this IEnumerable<decimal> values)
        {
            return values.Select(value => value.PrepareDecimal()).ToArray();
        }
    }
}
