namespace Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings
{
    using System.Collections.Generic;

    using Com.Torsatra.ServiceManager.BizLogic;
    using Com.Torsatra.ServiceManager.Reports.Common.Languages;

    /// <summary>
    /// What the contest setting editor needs from the server: its address, its languages and the
    /// game types that a tables filter may choose.
    /// </summary>
    internal class ContestSettingBean
    {
        public string ServerUrl { get; set; }

        public IDictionary<BLBaseGUID, BLLanguage> Languages { get; set; }

        public BLBaseGUID DefaultLanguageId { get; set; }

        public IReadOnlyList<string> GamesTypes { get; set; }
    }
}
