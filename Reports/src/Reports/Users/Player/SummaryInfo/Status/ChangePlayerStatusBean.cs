using System;
using System.Collections.Generic;
using System.Linq;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Helpers;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.SummaryInfo.Status
{
    /// <summary>
    /// What a lock, restrict or unlock sends: the players and, for a lock or a restriction, the
    /// date it ends (none: until unlocked).
    /// </summary>
    internal class ChangePlayerStatusBean
    {
        public enum ActionTypes
        {
            Lock,
            Unlock,
            Restrict
        }

        public ChangePlayerStatusBean(ActionTypes actionType, IEnumerable<BLBaseGUID> playerIds)
        {
            ActionType = actionType;
            PlayerIds = playerIds.ToList();
        }

        public ActionTypes ActionType { get; }

        public IReadOnlyList<BLBaseGUID> PlayerIds { get; }

        /// <summary>
        /// Local time as the user picks it; sent in UTC. Not sent by an unlock.
        /// </summary>
        public DateTime? ReactivationDate { get; set; }

        /// <summary>
        /// The status a player has once the action is done.
        /// </summary>
        public PlayerStatus TargetStatus
        {
            get
            {
                switch (ActionType)
                {
                    case ActionTypes.Lock: return PlayerStatus.Locked;
                    case ActionTypes.Restrict: return PlayerStatus.Restricted;
                    default: return PlayerStatus.Active;
                }
            }
        }

        public MethodId MethodId
        {
            get
            {
                switch (ActionType)
                {
                    case ActionTypes.Lock: return MethodIdCM.LOCK_PLAYERS;
                    case ActionTypes.Restrict: return MethodIdCM.RESTRICT_PLAYERS;
                    default: return MethodIdCM.UNLOCK_PLAYERS;
                }
            }
        }

        public TBaseTransportObject CreateTransport()
        {
            TGuid[] ids = PlayerIds.PrepareGUIDArray();
            DateTime? reactivation = ReactivationDate.HasValue
                ? TimeZoneManager.Instance.GetUtc(ReactivationDate.Value)
                : (DateTime?)null;
            switch (ActionType)
            {
                case ActionTypes.Lock: return new TLockPlayersArgs { playerIds = ids, reactivationDate = reactivation };
                case ActionTypes.Restrict: return new TRestrictPlayersArgs { playerIds = ids, reactivationDate = reactivation };
                default: return new TUnlockPlayersArgs { playerIds = ids };
            }
        }
    }
}
