namespace Com.Torsatra.ServiceManager.BizLogic
{
    /// <summary>
    /// Where a player's comp points level goes when it is downgraded.
    /// </summary>
    public enum DowngradeLevelRule
    {
        ToDefaultLevel,
        ToObtainedLevel,
        ToPreviousLevel
    }
}
