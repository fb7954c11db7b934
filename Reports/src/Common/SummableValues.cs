using System.Collections.Generic;
using System.Linq;
using Com.Torsatra.ServiceManager.Reports.Common.SummableValue;

namespace Com.Torsatra.ServiceManager.Reports.Common
{
    /// <summary>
    /// A list of values shown in one cell; Values sums the objects of an equal key, in the order
    /// their keys first appear.
    /// </summary>
    public class SummableValues<T> : ISummableValuesContainer where T : ISummableValue
    {
        public SummableValues(IReadOnlyList<T> objects)
        {
            Objects = objects;
        }

        public IReadOnlyList<T> Objects { get; }

        public IReadOnlyList<ISummableValue> Values
        {
            get
            {
                return Objects.GroupBy(value => value.Key)
                    .Select(group => group.Skip(1).Aggregate((ISummableValue)group.First(), (sum, value) => sum.Add(value)))
                    .ToList();
            }
        }

        public override string ToString()
        {
            return string.Join(", ", Values);
        }
    }
}
