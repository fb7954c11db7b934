using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.PersonalInfo
{
    /// <summary>
    /// The affiliate (webmaster) that an operation names, known by its id.
    /// </summary>
    class BLWebmasterPersonal : BLReportBase
    {
        public BLWebmasterPersonal(TWebmasterPersonal transport, IServer server)
            : base(transport, server)
        {
            Login = transport.account;
        }

        public string Login { get; }
    }
}
