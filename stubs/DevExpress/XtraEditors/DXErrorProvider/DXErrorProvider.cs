// Stands in for DevExpress (XtraEditors.DXErrorProvider): written from the callers in this project, not the vendor's code.
using System.Collections.Generic;
using System.Drawing;

namespace DevExpress.XtraEditors.DXErrorProvider
{
    /// <summary>Draws the icons shown beside editors with errors.</summary>
    public static class DXErrorProvider
    {
        private static readonly Dictionary<ErrorType, Image> icons = new Dictionary<ErrorType, Image>();

        /// <summary>The 16x16 icon of an error type: a coloured disc with a sign.</summary>
        public static Image GetErrorIconInternal(ErrorType type)
        {
            if (!icons.TryGetValue(type, out var icon))
            {
                var color = type == ErrorType.Warning ? Color.Orange : type == ErrorType.Information ? Color.RoyalBlue : Color.Red;
                var bitmap = new Bitmap(16, 16);
                using (var graphics = Graphics.FromImage(bitmap))
                using (var brush = new SolidBrush(color))
                using (var font = new Font(FontFamily.GenericSansSerif, 8, FontStyle.Bold))
                {
                    graphics.FillEllipse(brush, 0, 0, 15, 15);
                    graphics.DrawString(type == ErrorType.Information ? "i" : "!", font, Brushes.White, 4, 1);
                }
                icons[type] = icon = bitmap;
            }
            return icon;
        }
    }
}
