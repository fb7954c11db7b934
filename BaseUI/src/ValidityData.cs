namespace Com.Torsatra.ServiceManager.BaseUI
{
    /// <summary>
    /// Input rule of an editor: a regular expression that the whole text must match and the
    /// longest text allowed.
    /// </summary>
    public class ValidityData
    {
        public ValidityData(string regExpMask, int length)
        {
            RegExpMask = regExpMask;
            Length = length;
        }

        public string RegExpMask { get; }

        public int Length { get; }

        /// <summary>
        /// True when there is an expression to check.
        /// </summary>
        public bool RegEx => !string.IsNullOrEmpty(RegExpMask);
    }
}
