/*
 * Converts poker table group settings between the transport record TPokerTableGroup and the
 * PokerTableGroupSetting model, in both directions. The constructor reads a transport record and
 * looks up its game in the session cache of the given server. It fills the common fields, then
 * fills either the poker or the Chinese-poker fields according to the game's meta type, and
 * rejects any other type. CreateTransport goes the other way as a static call. It writes every
 * field of both variants without checking the meta type, and takes the attribute and shared-type
 * catalogues as arguments instead of reading the session cache.
 */
using System;
using System.Linq;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.General;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.ServerConstants;
using Com.Torsatra.ServiceManager.Reports.Common.Games;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.View.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.View.Game.TeenPattiSettingMaximum;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.TableGroups.Transport;

internal class PokerTableGroupTransportConverter
{
    /// <summary>
    /// The constructor is protected, so only derived types can create an instance, and the
    /// converted result is read through PokerTableGroupSetting.
    /// </summary>
    protected PokerTableGroupTransportConverter(TPokerTableGroup tableGroup, IServer server)
    {
        // SessionDataCache.Instance is indexed by server, so the constants and game configuration
        // used below are those of that server.
        var sessionDataCache = SessionDataCache.Instance[server];
        var pokerTableAttributes = sessionDataCache.Constants.PokerTableAttributes;
        // A gameName missing from GamesDictionary makes the indexer throw KeyNotFoundException
        // before any setting is built.
        var blBaseGame = sessionDataCache.GamesConfig.GamesDictionary[tableGroup.gameName];

        // Names are keyed by language GUID, and ToDictionary throws ArgumentException if two
        // entries share a language.
        var names = tableGroup.names.ToDictionary(name => Com.Torsatra.ServiceManager.BizLogic.TLConverterBase.GetBaseGUID(name.language), name => name.value);

        // The constructor argument keeps one value per language, while Name is resolved from the
        // same entries by TLConverter.GetLocalizedString for this server. Transport times are
        // milliseconds: an initialTimeBank of 30000 becomes a 30-second TimeSpan.
        PokerTableGroupSetting = new PokerTableGroupSetting(names)
        {
            Id = TLConverterBase.GetBaseGUID(tableGroup.guid),
            SharedType = TLConverterBase.GetBaseGUID(tableGroup.shareType),
            RakeStructureId = TLConverterBase.GetBaseGUID(tableGroup.rakeStructureId),
            Name = TLConverter.GetLocalizedString(tableGroup.names, server),
            AccessRuleId = TLConverterBase.GetBaseGUID(tableGroup.accessRule),
            HideTable = tableGroup.hideIfPlayerDoesntPassRule,
            ReconnectionAccessRuleId = TLConverterBase.GetBaseGUID(tableGroup.reconnectionAccessRule),
            GameName = tableGroup.gameName,
            Seats = tableGroup.seats,
            InitialTimeBank = TimeSpan.FromMilliseconds(tableGroup.initialTimeBank),
            AdditionalTimeBank = TimeSpan.FromMilliseconds(tableGroup.additionalTimeBank),
            BuyIn = TLConverter.GetDecimalRange(tableGroup.minBuyIn, tableGroup.maxBuyIn),
            Cap = TLConverter.GetDecimal(tableGroup.cap),
            MinOpenTables = tableGroup.minOpenTables,
            MaxOpenTables = tableGroup.maxOpenTables,
            MinAvailableTables = tableGroup.minAvailableTables,
            Password = tableGroup.password,
            ChatAccessibility = TLConverterBase.GetBaseGUID(tableGroup.chatAccessibility),
            Active = tableGroup.active,
            MaxEntries = tableGroup.maxEntries
        };

        // Null tags or attributes leave the setting's own defaults in place, and CreateTransport
        // writes an empty tag list back as null.
        if (tableGroup.tags != null) PokerTableGroupSetting.SetTags(tableGroup.tags);

        if (tableGroup.attributes != null)
        {
            // Attribute GUIDs are mapped to enum values through the server's PokerTableAttributes
            // constants, and CreateTransport reverses this with CreateIdsList.
            var attributes = new PokerTableAttributeEnumConverter(pokerTableAttributes).CreateEnumList(tableGroup.attributes);
            PokerTableGroupSetting.SetPokerTableAttributes(attributes);
        }

        // Only Poker and ChinesePoker are handled, and the fields of the branch not taken keep
        // their defaults on the setting.
        switch (blBaseGame.GameMetaType)
        {
            case GameMetaType.Poker:
                PokerTableGroupSetting.TimeToLayoutCards = tableGroup.timeToLayoutCards;
                PokerTableGroupSetting.JackpotName = tableGroup.jackpotName;
                PokerTableGroupSetting.MaxEntryPerPlayer = tableGroup.maxEntriesPerPlayer;
                PokerTableGroupSetting.ActionTimeout = TimeSpan.FromMilliseconds(tableGroup.actionTimeout);
                PokerTableGroupSetting.Stake = TLConverter.GetDecimalRange(tableGroup.lowStake, tableGroup.highStake);
                PokerTableGroupSetting.Ante = TLConverter.GetDecimal(tableGroup.ante);
                PokerTableGroupSetting.AnteForAllMixedGames = tableGroup.anteForAllMixedGames;
                PokerTableGroupSetting.JackpotId = TLConverterBase.GetBaseGUID(tableGroup.jackpotId);
                PokerTableGroupSetting.AllInCashoutFee = TLConverter.GetDecimal(tableGroup.allInCashoutFee);
                PokerTableGroupSetting.BlindPosition = TLConverterBase.GetBaseGUID(tableGroup.blindPosition);
                // TeenPattiGameParams is built for every Poker group from whatever the transport
                // carries, and CreateTransport sends it back through its own CreateTransport.
                PokerTableGroupSetting.TeenPattiGameParams = new TeenPattiGameParams(tableGroup.teenPattiGameParams);
                break;
            case GameMetaType.ChinesePoker:
                PokerTableGroupSetting.PointScore = TLConverter.GetDecimal(tableGroup.pointScore);
                PokerTableGroupSetting.ScoringType = TLConverterBase.GetBaseGUID(tableGroup.scoringType);
                PokerTableGroupSetting.RoyaltyType = TLConverterBase.GetBaseGUID(tableGroup.royaltyType);
                PokerTableGroupSetting.FantasyType = TLConverterBase.GetBaseGUID(tableGroup.fantasyType);
                // Chinese-poker timeouts go through TLConverter.GetTimeSpan, unlike the poker
                // action timeout, which uses TimeSpan.FromMilliseconds directly.
                PokerTableGroupSetting.FantasyTimeout = TLConverter.GetTimeSpan(tableGroup.fantasyTimeout);
                PokerTableGroupSetting.FirstStreetTimeout = TLConverter.GetTimeSpan(tableGroup.firstStreetTimeout);
                PokerTableGroupSetting.NextStreetTimeout = TLConverter.GetTimeSpan(tableGroup.nextStreetTimeout);
                break;
            default:
                // Any other meta type aborts construction, so no partly filled setting is exposed,
                // and the message embeds the string form of tableGroup.
                throw new TorsatraException("Unsupported table group: " + tableGroup);
        }
    }

    public PokerTableGroupSetting PokerTableGroupSetting { get; }

    /// <summary>
    /// Being static, the method needs no server: attribute ids come from pokerTableAttributes and
    /// the share type from sharedTypes. Poker and Chinese-poker fields are all written whatever
    /// GameName is, so fields a game does not use carry whatever the setting holds.
    /// </summary>
    public static TPokerTableGroup CreateTransport(PokerTableGroupSetting pokerTableGroupSetting, BLPokerTableAttributes pokerTableAttributes, BLSharedTypes sharedTypes)
    {
        // Times go back as whole milliseconds with the fraction dropped by the int cast, so an
        // InitialTimeBank of 1.5 ms becomes 1. When Stake or BuyIn is null, the ?. operator passes
        // null to PrepareMoney for both bounds.
        var tablesInfo = new TPokerTableGroup
        {
            guid = TLConverter.PrepareGuid(pokerTableGroupSetting.Id),
            attributes = TLConverter.PrepareGuidArray(new PokerTableAttributeEnumConverter(pokerTableAttributes).CreateIdsList(pokerTableGroupSetting.PokerTableAttributes)),
            active = pokerTableGroupSetting.Active,
            gameName = pokerTableGroupSetting.GameName,
            cap = TLConverter.PrepareMoney(pokerTableGroupSetting.Cap),
            minOpenTables = pokerTableGroupSetting.MinOpenTables,
            maxOpenTables = pokerTableGroupSetting.MaxOpenTables,
            minAvailableTables = pokerTableGroupSetting.MinAvailableTables,
            names = TLConverter.PrepareLocalizedStrings(pokerTableGroupSetting.Names.ToDictionary(name => name.Key, name => name.Value)),
            seats = pokerTableGroupSetting.Seats,
            initialTimeBank = (int)pokerTableGroupSetting.InitialTimeBank.TotalMilliseconds,
            additionalTimeBank = (int)pokerTableGroupSetting.AdditionalTimeBank.TotalMilliseconds,
            accessRule = TLConverter.PrepareGuid(pokerTableGroupSetting.AccessRuleId),
            hideIfPlayerDoesntPassRule = pokerTableGroupSetting.HideTable,
            reconnectionAccessRule = TLConverter.PrepareGuid(pokerTableGroupSetting.ReconnectionAccessRuleId),
            chatAccessibility = TLConverter.PrepareGuid(pokerTableGroupSetting.ChatAccessibility),
            rakeStructureId = TLConverter.PrepareGuid(pokerTableGroupSetting.RakeStructureId),
            password = TLConverter.PrepareString(pokerTableGroupSetting.Password),
            tags = pokerTableGroupSetting.Tags.Any() ? pokerTableGroupSetting.Tags.ToArray() : null,
            highStake = TLConverter.PrepareMoney(pokerTableGroupSetting.Stake?.To),
            lowStake = TLConverter.PrepareMoney(pokerTableGroupSetting.Stake?.From),
            ante = TLConverter.PrepareMoney(pokerTableGroupSetting.Ante),
            anteForAllMixedGames = pokerTableGroupSetting.AnteForAllMixedGames,
            maxEntriesPerPlayer = pokerTableGroupSetting.MaxEntryPerPlayer,
            actionTimeout = (int)pokerTableGroupSetting.ActionTimeout.TotalMilliseconds,
            jackpotId = TLConverter.PrepareGuid(pokerTableGroupSetting.JackpotId),
            allInCashoutFee = TLConverter.PrepareDecimal(pokerTableGroupSetting.AllInCashoutFee),
            blindPosition = TLConverter.PrepareGuid(pokerTableGroupSetting.BlindPosition),
            timeToLayoutCards = pokerTableGroupSetting.TimeToLayoutCards,
            jackpotName = pokerTableGroupSetting.JackpotName,
            minBuyIn = TLConverter.PrepareMoney(pokerTableGroupSetting.BuyIn?.From),
            maxBuyIn = TLConverter.PrepareMoney(pokerTableGroupSetting.BuyIn?.To),
            pointScore = TLConverter.PrepareMoney(pokerTableGroupSetting.PointScore),
            scoringType = TLConverter.PrepareGuid(pokerTableGroupSetting.ScoringType),
            royaltyType = TLConverter.PrepareGuid(pokerTableGroupSetting.RoyaltyType),
            fantasyType = TLConverter.PrepareGuid(pokerTableGroupSetting.FantasyType),
            fantasyTimeout = TLConverter.PrepareMilliseconds(pokerTableGroupSetting.FantasyTimeout),
            firstStreetTimeout = TLConverter.PrepareMilliseconds(pokerTableGroupSetting.FirstStreetTimeout),
            nextStreetTimeout = TLConverter.PrepareMilliseconds(pokerTableGroupSetting.NextStreetTimeout),
            shareType = TLConverter.PrepareGuid(pokerTableGroupSetting.SharedType)
        };

        // Most assignments below repeat the initializer with the same inputs. The ones that change
        // the result are shareType, which replaces the value taken from SharedType, and maxEntries
        // and teenPattiGameParams, which the initializer does not set.
        tablesInfo.guid = TLConverter.PrepareGuid(pokerTableGroupSetting.Id);
        tablesInfo.attributes = TLConverter.PrepareGuidArray(new PokerTableAttributeEnumConverter(pokerTableAttributes).CreateIdsList(pokerTableGroupSetting.PokerTableAttributes));
        tablesInfo.active = pokerTableGroupSetting.Active;
        tablesInfo.gameName = pokerTableGroupSetting.GameName;
        tablesInfo.cap = TLConverter.PrepareMoney(pokerTableGroupSetting.Cap);
        tablesInfo.minOpenTables = pokerTableGroupSetting.MinOpenTables;
        tablesInfo.maxOpenTables = pokerTableGroupSetting.MaxOpenTables;
        tablesInfo.minAvailableTables = pokerTableGroupSetting.MinAvailableTables;
        // This assignment runs after the initializer, so the output always carries
        // sharedTypes.Local, whatever SharedType the setting held.
        tablesInfo.shareType = TLConverter.PrepareGuid(sharedTypes.Local);
        tablesInfo.seats = pokerTableGroupSetting.Seats;
        tablesInfo.initialTimeBank = (int)pokerTableGroupSetting.InitialTimeBank.TotalMilliseconds;
        tablesInfo.additionalTimeBank = (int)pokerTableGroupSetting.AdditionalTimeBank.TotalMilliseconds;
        tablesInfo.accessRule = TLConverter.PrepareGuid(pokerTableGroupSetting.AccessRuleId);
        tablesInfo.hideIfPlayerDoesntPassRule = pokerTableGroupSetting.HideTable;
        tablesInfo.reconnectionAccessRule = TLConverter.PrepareGuid(pokerTableGroupSetting.ReconnectionAccessRuleId);
        tablesInfo.chatAccessibility = TLConverter.PrepareGuid(pokerTableGroupSetting.ChatAccessibility);

        tablesInfo.rakeStructureId = TLConverter.PrepareGuid(pokerTableGroupSetting.RakeStructureId);
        tablesInfo.password = TLConverter.PrepareString(pokerTableGroupSetting.Password);
        tablesInfo.maxEntries = pokerTableGroupSetting.MaxEntries;
        // A null TeenPattiGameParams leaves teenPattiGameParams null instead of throwing.
        tablesInfo.teenPattiGameParams = pokerTableGroupSetting.TeenPattiGameParams?.CreateTransport();

        return tablesInfo;
    }
}
