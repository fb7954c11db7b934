namespace Com.Torsatra.ServiceManager.BaseUI
{
    /// <summary>
    /// How the keys of a Feature combine: all enabled, any enabled, or none enabled (the callers
    /// spell the first two either way).
    /// </summary>
    public enum FeatureOperator
    {
        And,
        Or,
        Not,
        AND = And,
        OR = Or,
        OrElse = Or
    }
}
