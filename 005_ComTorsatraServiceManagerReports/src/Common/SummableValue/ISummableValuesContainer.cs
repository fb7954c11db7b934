using System.Collections.Generic;

namespace Com.Torsatra.ServiceManager.Reports.Common.SummableValue
{
    /// <summary>
    /// A cell value made of several summable values (an amount split across pockets): totals add
    /// up each of its values.
    /// </summary>
    public interface ISummableValuesContainer
    {
        IReadOnlyList<ISummableValue> Values { get; }
    }
}
