/*
 * Searches users by login on the server. Find handles one type and one mask for a single search
 * box. The static FindUsers builds one GET_USER_BY_LOGIN request for many types and masks,
 * flattens the answers into rows, and is shared with the multi search service. Both Find methods
 * raise OnFound with the result before returning it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.FindObjects.Common;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Common.FindObjects.User
{
    /// <summary>
    /// Finds users of one type whose login matches the mask.
    /// </summary>
    internal class FindUserService : IFindSingleObjectService<FoundUserRow>
    {
        private readonly BLBaseGUID userType;
        private readonly IServer server;

        public FindUserService(BLBaseGUID userType, IServer server)
        {
            this.userType = userType;
            this.server = server;
        }

        public event Action<bool, int, IReadOnlyList<FoundUserRow>> OnFound;

        public async Task<FindObjects<FoundUserRow>> Find(string mask)
        {
            // A null mask is sent as an empty string.
            FindObjects<FoundUserRow> found = await FindUsers(server, new[] { userType }, new[] { mask ?? string.Empty });
            OnFound?.Invoke(found.IsLoaded, found.TotalCount, found.Objects);
            return found;
        }

        /// <summary>
        /// Asks the server for the users of the given types whose login matches one of the masks;
        /// the users of every mask's list come back in one list.
        /// </summary>
        public static async Task<FindObjects<FoundUserRow>> FindUsers(IServer server, IEnumerable<BLBaseGUID> userTypes, string[] masks)
        {
            // Only the type is set for each TUserTypeAndStatuses; its statuses stay unset.
            var args = new TGetUserByLoginArgs
            {
                login = masks,
                userTypeAndStatuses = userTypes.Select(type => new TUserTypeAndStatuses { type = TLConverterBase.PrepareGuid(type) }).ToArray()
            };
            AsyncCallEventArgs result = await SimplifiedServiceCall.AsyncCallTask(MethodIdCM.GET_USER_BY_LOGIN, server, new object[] { args });
            // On a failed call, a default-constructed result is returned without reading any
            // answer.
            if (!result.IsLoaded)
            {
                return new FindObjects<FoundUserRow>();
            }

            List<TGetUserByLoginResult> answers = result.Objects.OfType<TGetUserByLoginResult>().ToList();
            // Answers with no lists, and lists with no users, count as empty.
            List<FoundUserRow> rows = answers
                .SelectMany(answer => answer.usersLists ?? new TFoundUsersList[0])
                .SelectMany(list => list.users ?? new TFoundUser[0])
                .Select(user => new FoundUserRow(user, server))
                .ToList();
            // The total is never below the number of rows returned. Answers with totals 3 and 4
            // but 10 users give 10, while 2 users give 7.
            return new FindObjects<FoundUserRow>(rows, Math.Max(rows.Count, answers.Sum(answer => answer.totalCount)));
        }
    }
}
