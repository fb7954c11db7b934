/*
 * Splits a search mask into logins and asks FindUserService.FindUsers for the users of the set
 * types in one request. It then raises OnFound with the outcome and returns it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.FindObjects.Common;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Common.FindObjects.User
{
    /// <summary>
    /// Finds users of the given types by several logins at once: the mask holds the logins
    /// separated by commas, semicolons or spaces.
    /// </summary>
    internal class FindMultiUsersService : IFindObjectService<FoundUserRow>
    {
        private static readonly char[] Separators = { ',', ';', ' ', '\t', '\r', '\n' };

        private readonly IReadOnlyList<BLBaseGUID> userTypes;
        private readonly IServer server;

        public FindMultiUsersService(IEnumerable<BLBaseGUID> userTypes, IServer server)
        {
            // The types are copied once, so later changes to the passed sequence don't reach the
            // search.
            this.userTypes = userTypes.ToList();
            this.server = server;
        }

        public event Action<bool, int, IReadOnlyList<FoundUserRow>> OnFound;

        public async Task<FindObjects<FoundUserRow>> Find(string mask)
        {
            // Runs of separators give no empty logins: "ann, bob;;carl" yields ann, bob and carl.
            // A null or blank mask gives an empty array.
            string[] masks = (mask ?? string.Empty).Split(Separators, StringSplitOptions.RemoveEmptyEntries);
            FindObjects<FoundUserRow> found = await FindUserService.FindUsers(server, userTypes, masks);
            OnFound?.Invoke(found.IsLoaded, found.TotalCount, found.Objects);
            return found;
        }
    }
}
