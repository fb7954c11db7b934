using System.Collections.Generic;

namespace Com.Torsatra.ServiceManager.Reports.Common.SummableValue
{
    /// <summary>
    /// A cell made of several summable values, e.g. amounts in several pockets.
    /// </summary>
    public interface ISummableValuesContainer
    {
        IReadOnlyList<ISummableValue> Values { get; }
    }
}
