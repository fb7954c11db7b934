/*
 * Keeps the list of users chosen in a multi user search box. The constructor gives the view its
 * Select, Remove and IsSelected callbacks and shows the empty list. Every change then refreshes
 * the view with the same list instance.
 */
using System.Collections.Generic;
using System.Linq;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.FindObjects.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Common.FindObjects.User
{
    /// <summary>
    /// Presenter of a multi user search box: the users added from the results gather in the
    /// chosen list, each once, and the box is emptied for the next search.
    /// </summary>
    internal class FindMultiUsersPresenter : FindObjectPresenter<FoundUserRow>
    {
        private readonly List<FoundUserRow> selected = new List<FoundUserRow>();

        public FindMultiUsersPresenter(FindMultiUsersView view, FindMultiUsersService service)
            : base(view, service)
        {
            view.Select = Select;
            view.Remove = Remove;
            view.IsSelected = () => selected.Count > 0;
            view.SetSelected(selected);
        }

        public IReadOnlyList<BLUser> SelectedUsers => selected.Select(row => row.User).ToList();

        private FindMultiUsersView View => (FindMultiUsersView)view;

        private FindMultiUsersService Service => (FindMultiUsersService)service;

        public void Select(IReadOnlyList<FoundUserRow> users)
        {
            foreach (FoundUserRow user in users)
            {
                // Duplicates are judged by the user's Guid, so adding a user already in the list,
                // even from another row object, does nothing.
                if (selected.All(row => !row.User.Guid.Equals(user.User.Guid)))
                {
                    selected.Add(user);
                }
            }

            View.SetSelected(selected);
            State = States.Initial;
        }

        private void Remove(FoundUserRow user)
        {
            // List.Remove matches only the same row object here, since FoundUserRow does not
            // override Equals.
            selected.Remove(user);
            View.SetSelected(selected);
        }

        protected override void Find()
        {
            base.Find();
            // The service's task is not awaited here; the service reports its results by raising
            // OnFound.
            Service.Find(view.Mask);
        }
    }
}
