using System.Drawing;

namespace Com.Torsatra.ServiceManager.UIComponents
{
    /// <summary>
    /// Text colours the grids and forms use to mark values: red for faults, green for active,
    /// orange for pending, grey for inactive and blue for values that stay at their default.
    /// </summary>
    public static class UserColors
    {
        public static readonly Color RedColor = Color.FromArgb(204, 0, 0);
        public static readonly Color GreenColor = Color.FromArgb(0, 140, 0);
        public static readonly Color OrangeColor = Color.FromArgb(230, 120, 0);
        public static readonly Color GrayColor = Color.Gray;
        public static readonly Color BlueColor = Color.FromArgb(0, 0, 204);

        /// <summary>
        /// The colours by id; ids outside the list give the default text colour.
        /// </summary>
        private static readonly Color[] ColorsById =
        {
            SystemColors.WindowText, RedColor, GreenColor, OrangeColor, GrayColor,
            Color.Black, Color.White, Color.Yellow, Color.Purple, BlueColor
        };

        public static Color getColorById(int id)
        {
            return id >= 0 && id < ColorsById.Length ? ColorsById[id] : SystemColors.WindowText;
        }
    }
}
