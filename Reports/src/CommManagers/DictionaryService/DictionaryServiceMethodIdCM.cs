/*
 * Method ids for calls to the Dictionary service, each pairing the method name sent to the server
 * with ServiceType.Dictionary. They are static readonly, so each is made once and shared by every
 * caller that names it.
 */
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.CommManagers.DictionaryService
{
    /// <summary>
    /// The methods of the dictionary (info) service that the reports call.
    /// </summary>
    public static class DictionaryServiceMethodIdCM
    {
        public static readonly MethodId GET_JACKPOT_NAME_LIST = new MethodId("getJackpotNameList", ServiceType.Dictionary);
        public static readonly MethodId GET_MAIL_TEMPLATE_ITEMS = new MethodId("getMailTemplateItems", ServiceType.Dictionary);
        public static readonly MethodId GET_RAKE_STRUCTURE_ITEMS = new MethodId("getRakeStructureItems", ServiceType.Dictionary);
        public static readonly MethodId LIST_PLAYER_GROUPS_NAMES = new MethodId("listPlayerGroupsNames", ServiceType.Dictionary);
    }
}
