using System.Drawing;

namespace Com.Torsatra.ServiceManager.UIComponents
{
    /// <summary>
    /// Colours of the grids' texts that mark a state: red for blocked or failed, orange for
    /// restricted, green for good, gray for inactive.
    /// </summary>
    public static class UserColors
    {
        public static readonly Color RedColor = Color.Red;
        public static readonly Color OrangeColor = Color.DarkOrange;
        public static readonly Color GreenColor = Color.Green;
        public static readonly Color GrayColor = Color.Gray;
    }
}
