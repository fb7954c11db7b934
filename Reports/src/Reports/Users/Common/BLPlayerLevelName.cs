using System;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Common
{
	/// <summary>
	/// A comp points level read from a TPlayerLevelName transport that can be converted back.
	/// Ordering and equality use different keys: CompareTo sorts by Priority, while Equals and
	/// GetHashCode use the Guid. So two levels with equal priority compare as 0 yet are not equal.
	/// </summary>
	internal class BLPlayerLevelName: BLBaseLogicTransportable<TPlayerLevelName>, IComparable, IComparable<BLPlayerLevelName>
	{
		public BLPlayerLevelName(TPlayerLevelName transport):
			base(transport)
		{
			Name = transport.name;
			Priority = transport.priority;
			Manual = transport.manual;
		}

		public string Name { get; }
		
		public int Priority { get; }
     
		public bool Manual { get; }
     
		protected override TPlayerLevelName ConverToTransport()
		{
			return new TPlayerLevelName
			{
				name = Name,
				priority = Priority,
				manual = Manual
			};
		}
		
		public int CompareTo(object obj)
		{
			// The argument must be a BLPlayerLevelName; the cast throws for any other type.
			return Priority.CompareTo(((BLPlayerLevelName) obj).Priority);
		}
		
		public int CompareTo(BLPlayerLevelName other)
		{
			return Priority.CompareTo(other.Priority);
		}
		
		public override int GetHashCode()
		{
			return Guid.GetHashCode();
		}
		
		public override bool Equals(object obj)
		{
			BLPlayerLevelName other = obj as BLPlayerLevelName;
			return other != null && Guid.Equals(other.Guid);
		}

		public override string ToString()
		{
			return Name;
		}
	}
}
