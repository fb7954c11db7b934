/*
 * Adapts a standard date-time range converter so it can edit CoarsenedDateTimeRange values. The
 * inner converter holds the from/to values and this class keeps the coarsening config beside them.
 * Its change handler toggles the control's caption. OnRangeChanged reads config, so a Value must
 * have been set before the range changes.
 */
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.UIComponents.BaseUIC.LayoutEditorsControl.GUIConverters;
using DateRange = Com.Torsatra.ServiceManager.BizLogic.DateRange;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Common.Filters
{
    class CoarsenedDateTimeRangeGuiConverter : BaseGUIConverter<CoarsenedDateTimeRange, CoarsenedDateTimeRangeControl>
    {
        private readonly DateTimeRangeGUIConverter range;
        private AccCoarseningConfig config;

        public CoarsenedDateTimeRangeGuiConverter(string mask, DateTimeGuiConverterOptions options, IReadOnlyList<DateRange.RollingPeriodType> rollingPeriodTypes = null)
        {
            range = DateTimeRangeGUIConverter.DateTimeRangeGuiConverterFactory.Create(mask, options, rollingPeriodTypes);
            range.Control.EditValueChanged += OnRangeChanged;
            // The wrapping control takes the inner converter's popup control as its child.
            control = new CoarsenedDateTimeRangeControl(range.Control);
        }

        public override CoarsenedDateTimeRange Value
        {
            get
            {
                // Each read builds a new range from the inner converter's value plus the config
                // last given to the setter.
                return new CoarsenedDateTimeRange(range.Value) { Config = config };
            }

            set
            {
                // Config and caption are set before range.Value, so that config is ready if
                // assigning the range raises EditValueChanged.
                config = value.Config;
                control.SetCoarseningConfig(config);
                range.Value = value;
            }
        }

        public override void SetTooltip(string tooltip)
        {
            range.SetTooltip(tooltip);
        }

        private void OnRangeChanged()
        {
            OnEditValueChanged();
            var fromDate = range.Value.From;
            // The caption shows when the start is open or earlier than the coarsening date, and
            // only if GranularityPeriod is positive. For example, a start before that date with
            // granularity 0 hides it.
            var visible = (!fromDate.HasValue || fromDate.Value < config.CoarseningDate) &&
                          config.GranularityPeriod > 0;
            control.SetTextVisible(visible);
        }
    }
}
