namespace Com.Torsatra.ServiceManager.BizLogic
{
    /// <summary>
    /// Object that makes a copy of itself of its own type.
    /// </summary>
    public interface ICloneable<out T>
    {
        T Clone();
    }
}
