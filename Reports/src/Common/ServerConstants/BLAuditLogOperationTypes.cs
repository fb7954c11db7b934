/*
 * Turns the transport's audit-log operation codes into BLBaseGUID values, each built with 0 as its
 * first argument, and sorts most of them into named groups so callers can ask whether an operation
 * belongs to a group. The constructor builds every value and the group table once, and Check only
 * reads that table afterwards. Currency exchange rate and SMS provider setting updates stay out of
 * every group and are exposed as properties instead.
 */
using System.Collections.Generic;

using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Common.ServerConstants {
  public class BLAuditLogOperationTypes {
    /// <summary>
    /// All has no entry in the table; Check treats it as matching any type without a lookup.
    /// </summary>
    public enum Groups {
      All, Player, GameMachine, TournamentsAll
    }

    /// <summary>
    /// Filled only in the constructor and never exposed, so group membership is fixed for the
    /// object's lifetime.
    /// </summary>
    private readonly IReadOnlyDictionary<Groups, ICollection<BLBaseGUID>> groups;

    public BLAuditLogOperationTypes( TAuditLogOperationTypes transport ) {
      BLBaseGUID activatePlayer = new BLBaseGUID( 0, transport.ACTIVATE_PLAYER );
      BLBaseGUID createPlayer = new BLBaseGUID( 0, transport.CREATE_PLAYER );
      BLBaseGUID deletePlayer = new BLBaseGUID( 0, transport.DELETE_PLAYER );
      BLBaseGUID machineStatusChanged = new BLBaseGUID( 0, transport.GAME_MACHINE_STATUS_CHANGED );
      BLBaseGUID machineTestModeChanged = new BLBaseGUID( 0, transport.GAME_MACHINE_TEST_MODE_CHANGED );
      BLBaseGUID gameSettingsChanged = new BLBaseGUID( 0, transport.GAME_SETTINGS_CHANGED );
      BLBaseGUID lockPlayer = new BLBaseGUID( 0, transport.LOCK_PLAYER );
      BLBaseGUID playerPersonalInfoUpdated = new BLBaseGUID( 0, transport.PLAYER_PERSONAL_INFO_UPDATED );
      BLBaseGUID playerProfileSettingsUpdated = new BLBaseGUID( 0, transport.PLAYER_PROFILE_SETTINGS_UPDATED );
      BLBaseGUID restrictPlayer = new BLBaseGUID( 0, transport.RESTRICT_PLAYER );
      BLBaseGUID banPlayer = new BLBaseGUID( 0, transport.BAN_PLAYER );
      BLBaseGUID unbanPlayer = new BLBaseGUID( 0, transport.UNBAN_PLAYER );
      BLBaseGUID kickPlayerFromTournament = new BLBaseGUID( 0, transport.KICK_PLAYER_FROM_TOURNAMENT );
      BLBaseGUID playerLimitUpdated = new BLBaseGUID( 0, transport.PLAYER_LIMIT_UPDATED );
      BLBaseGUID tournamentsContinueAll = new BLBaseGUID( 0, transport.TOURNAMENTS_CONTINUE_ALL );
      BLBaseGUID tournamentsPauseAll = new BLBaseGUID( 0, transport.TOURNAMENTS_PAUSE_ALL );
      BLBaseGUID tournamentSettingChanged = new BLBaseGUID( 0, transport.TOURNAMENT_SETTING_STATUS_CHANGED );
      // The game-machine status change is listed under both Player and GameMachine, so Check is
      // true for it in either group.
      groups = new Dictionary<Groups, ICollection<BLBaseGUID>>() {
        [Groups.Player] = new List<BLBaseGUID>() {
          activatePlayer, banPlayer, createPlayer, deletePlayer, machineStatusChanged, kickPlayerFromTournament, lockPlayer, playerPersonalInfoUpdated, playerProfileSettingsUpdated, restrictPlayer, unbanPlayer, playerLimitUpdated
        }, [Groups.GameMachine] = new List<BLBaseGUID>() {
          machineStatusChanged, machineTestModeChanged, gameSettingsChanged
        },[Groups.TournamentsAll] = new List<BLBaseGUID>() {
          tournamentsPauseAll,tournamentsContinueAll,tournamentSettingChanged
        }
      };
      // These sit in no group, so Check returns true for them only with Groups.All.
      CurrencyExchangeRatesUpdated = new BLBaseGUID( 0, transport.CURRENCY_EXCHANGE_RATES_UPDATED );
      SmsProviderSettingsUpdated = new BLBaseGUID( 0, transport.SMS_PROVIDER_SETTINGS_UPDATED );
    }

    /// <summary>
    /// &amp;&amp; binds tighter than ||, so this reads All || (ContainsKey &amp;&amp; Contains).
    /// For example, a value for GAME_SETTINGS_CHANGED matches GameMachine but not Player. The match
    /// relies on BLBaseGUID's own equality.
    /// </summary>
    public bool Check( Groups group, BLBaseGUID type ) {
      return group == Groups.All || groups.ContainsKey( group ) && groups[ group ].Contains( type );
    }

    public BLBaseGUID CurrencyExchangeRatesUpdated { get; }
    public BLBaseGUID SmsProviderSettingsUpdated { get; }
  }
}
