using System;
using System.Globalization;
using Com.Torsatra.ServiceManager.Core.Common;
using Com.Torsatra.ServiceManager.Helpers;
using Com.Torsatra.ServiceManager.UIComponents.UserGUI.Date;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Mask;

namespace Com.Torsatra.ServiceManager.UIComponents.BaseUIC.LayoutEditorsControl.GUIConverters
{
    /// <summary>
    /// Date field typed through a mask. Values are UTC and shown in the user's time offset; a mask
    /// without a time of day ("MMMM yyyy") edits a calendar date, kept as it is.
    /// </summary>
    public class DateTimeGUIConverter : SimpleEditGUIConverter<DateTime?, TextEdit>
    {
        private readonly string mask;

        public DateTimeGUIConverter(string mask, DateTimeGuiConverterOptions options)
        {
            this.mask = string.IsNullOrEmpty(mask) ? BaseDateTimeViewModel.DEFAULT_MASK : mask;
            control = new TextEdit();
            control.Properties.Mask.MaskType = MaskType.DateTime;
            control.Properties.Mask.EditMask = this.mask;
            control.Properties.Mask.UseMaskAsDisplayFormat = true;
            control.ReadOnly = (options & DateTimeGuiConverterOptions.IsReadOnly) != 0;
            Init();
        }

        private bool HasTime => mask.IndexOfAny(new[] { 'H', 'h' }) >= 0;

        /// <summary>
        /// Null when the text is empty or not a date of the mask.
        /// </summary>
        public override DateTime? Value
        {
            get
            {
                if (!DateTime.TryParseExact(control.EditText, mask, CultureInfo.CurrentCulture, DateTimeStyles.AllowWhiteSpaces, out var local))
                {
                    return null;
                }

                return HasTime ? TimeZoneManager.Instance.GetUtc(local) : local;
            }
            set
            {
                control.EditValue = value.IsNullOrMinMax()
                    ? null
                    : (HasTime ? TimeZoneManager.Instance.GetLocal(value.Value) : value.Value).ToString(mask, CultureInfo.CurrentCulture);
            }
        }
    }
}
