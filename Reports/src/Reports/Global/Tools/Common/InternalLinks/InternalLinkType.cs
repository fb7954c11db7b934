namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Tools.Common.InternalLinks
{
    /// <summary>
    /// Where a link takes its reader: a web page, a tournament or a tournament setting.
    /// </summary>
    internal enum InternalLinkType
    {
        Web,
        Tournament,
        TournamentSetting,
    }
}
