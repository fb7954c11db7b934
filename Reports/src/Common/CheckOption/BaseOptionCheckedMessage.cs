namespace Com.Torsatra.ServiceManager.Reports.Common.CheckOption
{
    /// <summary>
    /// Sent when an option of an editor is checked or unchecked, so that the options it rules
    /// out can follow.
    /// </summary>
    internal abstract class BaseOptionCheckedMessage
    {
        protected BaseOptionCheckedMessage(bool optionChecked)
        {
            OptionChecked = optionChecked;
        }

        public bool OptionChecked { get; }
    }
}
