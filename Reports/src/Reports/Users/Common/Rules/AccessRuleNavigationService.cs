using Com.Torsatra.ServiceManager.BizLogic;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Common.Rules
{
    /// <summary>
    /// What the access rule windows opened from an editor need: their captions, the access areas a
    /// new rule may take, the one preselected, and the user type the rules are for.
    /// </summary>
    public class AccessRuleNavigationService
    {
        public AccessRuleNavigationService(
            IServer server,
            string createCaption,
            string editCaption,
            string viewCaption,
            BLBaseGUID[] creatableAccessAreasTypes,
            BLBaseGUID selectedAccessAreasTypes)
        {
            Server = server;
            CreateCaption = createCaption;
            EditCaption = editCaption;
            ViewCaption = viewCaption;
            CreatableAccessAreasTypes = creatableAccessAreasTypes;
            SelectedAccessAreasTypes = selectedAccessAreasTypes;
        }

        public IServer Server { get; }

        public string CreateCaption { get; }

        public string EditCaption { get; }

        public string ViewCaption { get; }

        public BLBaseGUID[] CreatableAccessAreasTypes { get; }

        public BLBaseGUID SelectedAccessAreasTypes { get; }

        public BLBaseGUID UserType { get; protected set; }
    }
}
