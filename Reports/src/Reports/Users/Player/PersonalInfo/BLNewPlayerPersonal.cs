using System.Linq;
using Com.Torsatra.ServiceManager.BizLogic;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.PersonalInfo
{
    /// <summary>
    /// The personal data of a player to be created: as the editable profile, with the account
    /// and the language to be entered instead of shown.
    /// </summary>
    class BLNewPlayerPersonal : PlayerPersonalEditable
    {
        public BLNewPlayerPersonal(IServer server) : base(server)
        {
        }

        protected BLNewPlayerPersonal()
        {
        }

        public override string GetCaption()
        {
            return "New player";
        }

        public override string[] GetOrderProperties()
        {
            return base.GetOrderProperties()
                .Select(name => name == "AccountReadonly" ? "Account" : name == "LanguageReadonly" ? "Language" : name)
                .ToArray();
        }
    }
}
