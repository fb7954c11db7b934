/*
 * Wraps a DateTimeRangePopupControl as a layout field of BLDateTimeRange. The private constructor,
 * reached through the nested factory, fixes the mask once and builds the control from it. Value
 * converts both ends through TimeZoneManager: local to UTC when read and UTC to local when set. A
 * mask with no hour letter skips conversion in both directions, so a date without a time is not
 * moved by the offset.
 */
using System;
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.BizLogic.DateRange;
using Com.Torsatra.ServiceManager.Helpers;
using Com.Torsatra.ServiceManager.UIComponents.UserGUI.Date;
using Com.Torsatra.ServiceManager.UIComponents.UserGUI.Date.Range;

namespace Com.Torsatra.ServiceManager.UIComponents.BaseUIC.LayoutEditorsControl.GUIConverters
{
    /// <summary>
    /// Period field: UTC ends shown in the user's time offset when the mask has a time of day.
    /// </summary>
    public class DateTimeRangeGUIConverter : BaseGUIConverter<BLDateTimeRange, DateTimeRangePopupControl>
    {
        /// <summary>
        /// Worked out once from the mask in the constructor. It is the single switch that decides
        /// whether ToUtc and ToLocal convert at all.
        /// </summary>
        private readonly bool hasTime;

        private DateTimeRangeGUIConverter(string mask, DateTimeGuiConverterOptions options, IReadOnlyList<RollingPeriodType> rollingPeriodTypes)
        {
            // A null or empty mask falls back to the default mask before hasTime is computed, so
            // the check runs on the mask the control really uses.
            mask = string.IsNullOrEmpty(mask) ? BaseDateTimeViewModel.DEFAULT_MASK : mask;
            // Both letters are looked for so that 24-hour and 12-hour formats count. For example
            // "dd.MM.yyyy HH:mm" gives true, while "dd.MM.yyyy" gives false.
            hasTime = mask.IndexOfAny(new[] { 'H', 'h' }) >= 0;
            // IsReadOnly is tested as a bit, so other flags set in options do not affect it.
            control = new DateTimeRangePopupControl(mask, (options & DateTimeGuiConverterOptions.IsReadOnly) != 0, rollingPeriodTypes);
            // The control's single change event is routed to the base's OnEditValueChanged, the
            // only way a change is reported from this field.
            control.EditValueChanged += OnEditValueChanged;
        }

        public override BLDateTimeRange Value
        {
            get
            {
                // The control parses both ends from its editors in local time, and an end that is
                // not a full date comes back null.
                var range = control.Value;
                // Each end is converted on its own, so a null end stays null and that side of the
                // period stays open.
                return new BLDateTimeRange(ToUtc(range.From), ToUtc(range.To));
            }
            // A null value clears the control; otherwise both ends are moved to local time before
            // they are shown.
            set => control.Value = value == null ? null : new BLDateTimeRange(ToLocal(value.From), ToLocal(value.To));
        }

        public override void SetTooltip(string tooltip)
        {
            control.ToolTip = tooltip;
        }

        /// <summary>
        /// Null passes through as null, and a date-only mask returns the value untouched.
        /// </summary>
        private DateTime? ToUtc(DateTime? local)
        {
            return local == null || !hasTime ? local : TimeZoneManager.Instance.GetUtc(local.Value);
        }

        /// <summary>
        /// The inverse of ToUtc, with the same null and date-only rules, so a value set and then
        /// read back round-trips through the same offset.
        /// </summary>
        private DateTime? ToLocal(DateTime? utc)
        {
            return utc == null || !hasTime ? utc : TimeZoneManager.Instance.GetLocal(utc.Value);
        }

        /// <summary>
        /// The converter's constructor is private, so outside code can build one only through
        /// Create. All of Create's arguments are optional, so Create() gives the default mask,
        /// default options and no rolling-period list.
        /// </summary>
        public static class DateTimeRangeGuiConverterFactory
        {
            /// <summary>
            /// A period editor; the rolling periods, when given, can be picked from a list.
            /// </summary>
            public static DateTimeRangeGUIConverter Create(string mask = null, DateTimeGuiConverterOptions options = DateTimeGuiConverterOptions.Default,
                IReadOnlyList<RollingPeriodType> rollingPeriodTypes = null)
            {
                return new DateTimeRangeGUIConverter(mask, options, rollingPeriodTypes);
            }
        }
    }
}
