using System;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Clan
{
    /// <summary>
    /// A clan as getClan answers it; its transport holds nothing but the clan's id.
    /// </summary>
    [Serializable]
    internal class BLClan : BLReportBase
    {
        protected BLClan()
        {
        }

        protected BLClan(TClan transport, IServer server)
            : base(transport, server)
        {
        }

        [CommonCategory]
        [DisplayText("Clan ID")]
        public string ClanId => Guid.ToShortString();

        public override string GetCaption()
        {
            return "Clan";
        }
    }
}
