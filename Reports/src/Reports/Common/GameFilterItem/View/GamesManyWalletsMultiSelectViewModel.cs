namespace Com.Torsatra.ServiceManager.Reports.Reports.Common.GameFilterItem.View
{
    using Com.Torsatra.ServiceManager.UIComponents.WPF.GroupedMultiSelectorControl;
    using System.Collections.Generic;
    using System.Linq;

    class GamesManyWalletsMultiSelectViewModel : BaseGamesMultiSelectViewModel<ICollection<string>>
    {
        public IReadOnlyList<string> GetSelectedGames()
        {
            return base.SelectedKeys.SelectMany(item => item).ToList();
        }

        /// <summary>
        /// An empty list means no restriction, so it is shown as everything selected.
        /// </summary>
        public void SetSelectedGamesEmptyWhenAllSelected(IReadOnlyList<string> gameNames)
        {
            if (gameNames.Any())
            {
                this.SetSelectedGames(gameNames);
            }
            else
            {
                base.SelectAll();
            }
        }

        /// <summary>
        /// Inverse of the setter: a full selection returns empty, and each selected item expands
        /// into all of its game names.
        /// </summary>
        /// <summary>
        /// Selects the items that hold one of the game names.
        /// </summary>
        public void SetSelectedGames(IReadOnlyList<string> gameNames)
        {
            base.SelectedKeys = base.AllItems.Select(item => item.Key).Where(key => key.Any(gameNames.Contains)).ToList();
        }

        public IReadOnlyList<string> GetSelectedGamesEmptyWhenAllSelected()
        {
            return base.GetSelectedKeysEmptyWhenAllSelected().SelectMany(item => item).ToList();
        }
    }
}
