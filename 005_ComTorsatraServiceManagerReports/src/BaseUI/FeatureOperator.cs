namespace Com.Torsatra.ServiceManager.BaseUI
{
    /// <summary>
    /// How the keys of a Feature combine: all enabled, any enabled, or none enabled.
    /// </summary>
    public enum FeatureOperator
    {
        And,
        Or,
        Not
    }
}
