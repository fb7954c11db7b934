using Com.Torsatra.ServiceManager.Reports.Base;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Webmaster.Referring.Common
{
	/// <summary>
	/// An item of a list box: the object, shown by its caption.
	/// </summary>
	internal class CollectionItem<T>
	{
		public CollectionItem(T value)
		{
			Value = value;
		}

		public T Value { get; }

		public override string ToString()
		{
			return Value is BLBaseSMObject item ? item.GetCaption() : Value?.ToString();
		}
	}
}
