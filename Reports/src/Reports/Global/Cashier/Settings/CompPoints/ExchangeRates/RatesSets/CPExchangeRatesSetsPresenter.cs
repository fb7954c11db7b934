/*
 * Presents the comp points exchange-rate sets as an ordered grid and writes them back to the
 * settings object on save. Init stores the player-level map and must run before SetRateSetting or
 * row creation, since both read levels.Keys. SetRateSetting wraps each stored set in a row with
 * the level keys. Adding rows renumbers them. Focusing a row raises OnSelect with its set.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.UIComponents;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.Settings.CompPoints.ExchangeRates.RatesSets 
{
    class CPExchangeRatesSetsPresenter : MoveToolBarGridPresenter<CPExchangeRatesSetRow, CPExchangeRatesSetsControl>
    {
        /// <summary>
        /// The settings object being edited; rows are built from its RateSets and Save replaces
        /// them.
        /// </summary>
        private BLCompPointsExchangeRateSettings compPointsExchangeRateSetting;
        private IReadOnlyDictionary<BLBaseGUID, string> levels;

        public CPExchangeRatesSetsPresenter(CPExchangeRatesSetsControl view) : base(view)
        {
            view.SetPresenter(this);
        }

        public void Init(IReadOnlyDictionary<BLBaseGUID, string> levels)
        {
            this.levels = levels;
            view.AddLevels(levels);
        }

        private ICollection<CPExchangeRatesSetRow> GetRows()
        {
            return compPointsExchangeRateSetting.RateSets
                .Select(compPointsExchangeRatesSet =>
                    new CPExchangeRatesSetRow(compPointsExchangeRatesSet, levels.Keys.ToList())).ToList();
        }

        public void SetRateSetting(BLCompPointsExchangeRateSettings compPointsExchangeRateSetting)
        {
            this.compPointsExchangeRateSetting = compPointsExchangeRateSetting;
            SetRows(GetRows());
        }

        /// <summary>
        /// Numbers rows from 1 in grid order, so three rows get 1, 2 and 3.
        /// </summary>
        private void UpdateOrders()
        {
            int order = 0;
            foreach (var row in Rows)
            {
                row.Order = ++order;
            }
        }

        private static BLBaseCompPointsExchangeRatesSet GetRateSet(CPExchangeRatesSetRow row)
        {
            return row.RatesSet;
        }

        /// <summary>
        /// Keeps the grid order, which Save passes on to the settings.
        /// </summary>
        private ICollection<BLBaseCompPointsExchangeRatesSet> GetRatesSets()
        {
            return Rows.Select(GetRateSet).ToList();
        }

        /// <summary>
        /// Renumbers after the base add so the new row's Order follows the existing ones.
        /// </summary>
        protected override void AddRows()
        {
            base.AddRows();
            UpdateOrders();
        }

        public override void FocusRow()
        {
            base.FocusRow();
            // The null-conditional call skips the event when nobody has subscribed.
            OnSelect?.Invoke(GetRateSet(FocusedRow));
        }

        public bool RatesSetEnabled(CPExchangeRatesSetRow row)
        {
            return GetRateSet(row).Enabled;
        }

        /// <summary>
        /// Returns false only when this set covers all player levels and the settings report it is
        /// the only such set. EnableDelete uses that to block deleting it.
        /// </summary>
        public bool IsOnlyOneRateSetWithAllLevels(CPExchangeRatesSetRow row)
        {
            return !(GetRateSet(row).AllPlayerLevel && compPointsExchangeRateSetting.ContainsOnlyOneRateSetWithAllLevels);
        }

        protected override bool EnableDelete(CPExchangeRatesSetRow row)
        {
            return base.EnableDelete(row) && IsOnlyOneRateSetWithAllLevels(row);
        }

        protected override CPExchangeRatesSetRow CreteRow()
        {
            return new CPExchangeRatesSetRow(compPointsExchangeRateSetting.CreateNewRatesSet(), levels.Keys.ToList());
        }

        /// <summary>
        /// Replaces the stored sets with the rows' sets, so deleted rows drop out and reordered
        /// rows keep their new order.
        /// </summary>
        protected override void Save()
        {
            compPointsExchangeRateSetting.RateSets = GetRatesSets();
        }

        public void RefreshData()
        {
            view.RefreshData();
        }

        public event Action<BLBaseCompPointsExchangeRatesSet> OnSelect;
    }
}
