/*
 * Extends the games filter view model with a lottery flag and a list of game types for a tables
 * filter. Both are bindable properties whose setters go through SetPropertyValue, and Init fills
 * them from a ContestSettingBean.
 */
namespace Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings.UacFilters
{
    using System.Collections.Generic;
    using UIComponents.WPF;
    using Users.Common.Rules;

	internal class TablesFilterViewModel : GamesFilterViewModel
    {
        private bool isLottery;
        private IReadOnlyList<string> gamesTypes;

		public TablesFilterViewModel(AccessRuleSingleSelectionViewModel accessRulesViewModel) : base(accessRulesViewModel)
        {
        }

		public bool IsLottery
        {
            get => this.isLottery;
            set => this.SetPropertyValue(ref this.isLottery, value, nameof(IsLottery));
        }

        public IReadOnlyList<string> GamesTypes
        {
            get => this.gamesTypes;
            set => this.SetPropertyValue(ref this.gamesTypes, value, nameof(GamesTypes));
        }

        /// <summary>
        /// isLottery defaults to false, so callers that omit it get a non-lottery filter, and each
        /// call replaces both values.
        /// </summary>
        public void Init(ContestSettingBean bean, bool isLottery = false)
        {
            IsLottery = isLottery;
            GamesTypes = bean.GamesTypes;
        }
    }
}
