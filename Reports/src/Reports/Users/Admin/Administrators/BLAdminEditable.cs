using Com.Torsatra.ServiceManager.BizLogic;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Admin.Administrators
{
    /// <summary>
    /// An administrator opened for editing, by id, login name and full name.
    /// </summary>
    internal class BLAdminEditable : BLBase
    {
        public BLAdminEditable(IServer server) : base(server)
        {
        }

        public string LoginName { get; set; }

        public string FullName { get; set; }
    }
}
