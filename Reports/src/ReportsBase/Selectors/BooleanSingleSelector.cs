namespace Com.Torsatra.ServiceManager.ReportsBase.Selectors
{
    /// <summary>
    /// A yes or no value of an edited object, shown by its two texts; null when not chosen.
    /// </summary>
    public class BooleanSingleSelector : BooleanSelector
    {
        public BooleanSingleSelector(string enabledMessage, string disabledMessage, bool? selected = null)
            : base(enabledMessage, disabledMessage)
        {
            Selected = selected;
        }

        public bool? SelectedId
        {
            get { return Selected; }
            set { Selected = value; }
        }
    }
}
