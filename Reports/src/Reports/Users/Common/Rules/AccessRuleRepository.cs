/*
 * Asks the server for the access rules of one user type, limited to the given access areas,
 * through the list method of the dictionary service. The overload for a single area wraps it in a
 * one-element array and calls the overload for many areas, so both build the same filter.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.CommManagers.DictionaryService;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Common;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Common.Rules
{
    /// <summary>
    /// Loads the user access rules of a user type for some access areas.
    /// </summary>
    public class AccessRuleRepository : BaseRepository
    {
        public AccessRuleRepository(IServer server)
            : base(server)
        {
        }

        public Task<DictionaryServiceResult<BLAccessRuleItem>> LoadRules(BLBaseGUID userType, IEnumerable<BLBaseGUID> accessAreas)
        {
            // The user type and every area are turned into transport GUIDs. The area sequence is
            // enumerated once, by ToArray, while the filter is built.
            var filter = new TUserAccessRuleFilter
            {
                userType = userType.PrepareGuid(),
                accessAreas = accessAreas.Select(area => area.PrepareGuid()).ToArray()
            };
            // Returns the task without awaiting it, so the caller awaits the dictionary result
            // itself.
            return DictionarySimplifiedServiceCall.AsyncCallTask<BLAccessRuleItem>(MethodIdCM.LIST_USER_ACCESS_RULES, this.server, filter);
        }

        public Task<DictionaryServiceResult<BLAccessRuleItem>> LoadRules(BLBaseGUID userType, BLBaseGUID accessArea)
        {
            return LoadRules(userType, new[] { accessArea });
        }
    }
}
