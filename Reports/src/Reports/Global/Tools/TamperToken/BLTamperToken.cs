/*
 * Turns one tamper token transport into a read-only row of the maintenance report. Its status
 * becomes a selector from the tamper token status dictionary, and its comment is copied as it is.
 * Every row shares the same fixed caption, and only status and comment are offered for sorting.
 */
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.ReportsBase.Selectors;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Tools.TamperToken
{
    /// <summary>
    /// A row of the tamper tokens maintenance report: the token's status and comment.
    /// </summary>
    [ClassVersion("1.0")]
    internal class BLTamperToken : BLReportBase
    {
        public BLTamperToken(TTamperToken token, IServer server)
            : base(token, server)
        {
            Status = TLConverter.GetTypesSelector("DYID_TAMPER_TOKEN_STATUS", server, token.status);
            // The comment dialog starts from this value and shows null as an empty box.
            Comment = token.comment;
        }

        [CommonCategory]
        [DisplayText("Status")]
        public TypesSelector Status { get; }

        [CommonCategory]
        [DisplayText("Comment")]
        public string Comment { get; }

        public override string GetCaption()
        {
            return "Tamper token";
        }

        public override string[] GetOrderProperties()
        {
            return new[] { nameof(Status), nameof(Comment) };
        }
    }
}
