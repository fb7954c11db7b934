using System.Collections.Generic;

namespace Com.Torsatra.ServiceManager.BaseUI.ThreeState
{
    /// <summary>
    /// Filter field that sets each item of Dictionary (key and text) to included (true), excluded
    /// (false) or not considered (null).
    /// </summary>
    public interface IThreeStateMultiSelector
    {
        IReadOnlyDictionary<object, string> Dictionary { get; }

        IReadOnlyDictionary<object, bool?> States { get; set; }
    }
}
