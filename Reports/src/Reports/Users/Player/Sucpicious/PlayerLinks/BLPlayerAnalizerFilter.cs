/*
 * Filters the suspicious player-to-player link report and turns its settings into a
 * TPlayerAnalizerFilter transport. GetTransport combines criteria inherited from
 * BLSuspiciousPlayersBaseFilter, namely alias, balance, bonus, date and statuses, with this
 * class's suspicion types, player list and conflicting-player logins. It then passes the object to
 * InitFilter.
 */
#region

using System;
using System.Runtime.Serialization;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.UploadFilter;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Sucpicious.SuspiciousPlayers;
using Com.Torsatra.ServiceManager.ReportsBase.Selectors;
using Com.Torsatra.ServiceManager.TransportLayer;

#endregion

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Sucpicious.PlayerLinks;

[Serializable]
[Paging]
[ClassVersion("1.11")]
internal class BLPlayerAnalizerFilter : BLSuspiciousPlayersBaseFilter, IGUIDListFilter
{
    [QueryFilterSelector(QueryFilterTypeKey.PlayerLogin)]
    private UploadFilterData<string>? conflictPlayerLogin;

    [DictionarySelector("DYID_PLAYER_AND_PLAYER_SUSPICION_TYPE", false)]
    private ListSelector? playerPlayer;

    /// <summary>
    /// Not serialized, so after deserialization it stays null until Ids is assigned again.
    /// </summary>
    [NonSerialized]
    private BLGUIDList? players;

    protected BLPlayerAnalizerFilter(IServer? server) :
        base(server)
    {
    }

    protected BLPlayerAnalizerFilter(SerializationInfo si, StreamingContext ctx) :
        base(si, ctx)
    {
    }

    protected BLPlayerAnalizerFilter()
    {
    }

    [FilterCategory]
    [DisplayText("Player and player")]
    public ListSelector? PlayerPlayer
    {
        get => playerPlayer;
        set => playerPlayer = value;
    }

    [FilterCategory]
    [DisplayText("Conflict player")]
    [EditMaskString(EditMaskKeys.Description)]
    [UploadFilterDataText("logins")]
    public UploadFilterData<string>? ConflictPlayerLogin
    {
        get => conflictPlayerLogin;
        set => conflictPlayerLogin = value;
    }

    public BLGUIDList? Ids
    {
        get => players;
        set => players = value;
    }

    public override object GetTransport()
    {
        // login starts as an empty TPlayerLogin so that SetUploadFilterData has an object to fill
        // from ConflictPlayerLogin; suspicionsId comes from the PlayerPlayer selection.
        var nativeFilter = new TPlayerAnalizerFilter
        {
            aliasFilterValue = Alias.Value.CreateTransport(),
            players = TLConverter.PrepareGUIDArray(players),
            suspicionsId = TLConverter.PrepareGUIDArray(playerPlayer),
            login = new TPlayerLogin(),
            balance = TLConverter.PrepareDecimalRange(Balance),
            bonus = TLConverter.PrepareDecimalRange(Bonus),
            date = TLConverter.PrepareDateRange(Date),
            statuses = TLConverter.PrepareGUIDArray(Statuses)
        };
        // Must run after the initializer, because it writes into nativeFilter.login, which exists
        // only once the object is built.
        this.SetUploadFilterData(ConflictPlayerLogin, nativeFilter.login);
        // InitFilter fills the same object in place, so its return value is not needed.
        InitFilter(nativeFilter);
        return nativeFilter;
    }

    public override string[] GetOrderProperties()
    {
        // Date, Balance, Bonus, Alias and Statuses name properties inherited from the base filter,
        // as GetTransport shows; Ids is not listed.
        return new[]
        {
            "Wallet", "ConflictPlayerLogin", "Date", "Balance", "Bonus", "Alias", "PlayerPlayer", "Statuses"
        };
    }
}
