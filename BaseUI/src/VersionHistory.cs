namespace Com.Torsatra.ServiceManager.BaseUI
{
    /// <summary>
    /// Class versions shared by several classes, for ClassVersionAttribute.
    /// </summary>
    public static class VersionHistory
    {
        public const string VERSION_1_0 = "1.0";

        public const string VERSION_1_15 = "1.15";
    }
}
