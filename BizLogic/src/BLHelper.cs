using System;
using System.Collections.Generic;

namespace Com.Torsatra.ServiceManager.BizLogic
{
    public static class BLHelper
    {
        /// <summary>
        /// Short text of the id, the form that grids show and filters read back; null for no id.
        /// </summary>
        public static string GuidToShortString(this BLBaseGUID guid)
        {
            return guid?.ToShortString();
        }

        /// <summary>
        /// The items one a line, as a message box shows them; an empty string for no items.
        /// </summary>
        public static string GetStringFromList<T>(IEnumerable<T> list)
        {
            return list == null ? string.Empty : string.Join(Environment.NewLine, list);
        }
    }
}
