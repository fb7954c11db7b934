using Com.Torsatra.ServiceManager.BizLogic;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Admin.Administrators
{
    /// <summary>
    /// An administrator of the platform, by id, login name and full name.
    /// </summary>
    internal class BLAdmin : BLBase
    {
        public BLAdmin(IServer server) : base(server)
        {
        }

        public string LoginName { get; set; }

        public string FullName { get; set; }
    }
}
