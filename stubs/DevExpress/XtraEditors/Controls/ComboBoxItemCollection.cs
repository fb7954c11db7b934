// Stands in for DevExpress (XtraEditors.Controls): written from the callers in this project, not the vendor's code.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace DevExpress.XtraEditors.Controls
{
    /// <summary>The items a combo box offers.</summary>
    public class ComboBoxItemCollection : Collection<object>
    {
        public void AddRange(IEnumerable<object> items)
        {
            foreach (var item in items)
            {
                Add(item);
            }
        }

        public void AddRange(object[] items) => AddRange((IEnumerable<object>)items);
    }
}
