namespace Com.Torsatra.ServiceManager.Reports.Common.UploadFilter
{
    /// <summary>
    /// What an uploaded list of values is matched against on the server.
    /// </summary>
    public enum QueryFilterTypeKey
    {
        Email,
        Nickname,
        PlayerLogin,
        ShortId,
        ClanMemberLogin,
        HistoryGamerLogin,
        HistoryGamerNickname,
        GamerLogin,
        GamerNickname,
        LoggedSessionPlayerLogin
    }
}
