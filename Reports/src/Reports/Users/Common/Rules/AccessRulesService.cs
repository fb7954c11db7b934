/*
 * Gives an editor two ways to load access rules. The overload without arguments lists the rules of
 * the user type and areas fixed at construction, through AccessRuleRepository. The other overload
 * fetches the rules with the given ids directly from the server. Both return the dictionary
 * service task for the caller to await.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.CommManagers.DictionaryService;
using Com.Torsatra.ServiceManager.Reports.Common;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Common.Rules
{
    /// <summary>
    /// The access rules an editor offers: those of one user type for some access areas, or those
    /// named by their ids.
    /// </summary>
    internal class AccessRulesService
    {
        private readonly AccessRuleRepository repository;
        private readonly IServer server;
        private readonly BLBaseGUID userType;
        private readonly IReadOnlyList<BLBaseGUID> accessAreas;

        public AccessRulesService(IServer server, BLBaseGUID userType, IReadOnlyList<BLBaseGUID> accessAreas)
        {
            // The repository is built on the same server, so both overloads query one server.
            this.repository = new AccessRuleRepository(server);
            this.server = server;
            this.userType = userType;
            this.accessAreas = accessAreas;
        }

        public Task<DictionaryServiceResult<BLAccessRuleItem>> LoadAccessRules()
        {
            return repository.LoadRules(userType, accessAreas);
        }

        public Task<DictionaryServiceResult<BLAccessRuleItem>> LoadAccessRules(IReadOnlyList<BLBaseGUID> accessRuleIds)
        {
            // All the ids go as a single parameter, an array of prepared GUIDs; an empty list
            // still sends an empty array.
            return DictionarySimplifiedServiceCall.AsyncCallTask<BLAccessRuleItem>(MethodIdCM.GET_USER_ACCESS_RULES, server,
                new object[] { accessRuleIds.Select(id => id.PrepareGuid()).ToArray() });
        }
    }
}
