using System.Collections.Generic;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.UI
{
    /// <summary>
    /// Sort key that puts one given item before all the others, which keep their order.
    /// </summary>
    public class OrderByFirstItem<T>
    {
        private readonly T firstItem;

        public OrderByFirstItem(T firstItem)
        {
            this.firstItem = firstItem;
        }

        public int Order(T item)
        {
            return EqualityComparer<T>.Default.Equals(item, firstItem) ? 0 : 1;
        }
    }
}
