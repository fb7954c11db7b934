/*
 * A selector value that carries a tag array as its selected ids. Clone copies only the array
 * reference, so a clone and its source share one array.
 */
using System.Collections;
using System;
using System.Linq;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.ReportsBase.Selectors;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Common.Tags
{
    class TagTokenFilter : IBaseMultiSelector, ICloneable
    {
        /// <summary>
        /// The selector parameters are ignored, and Tags starts as null.
        /// </summary>
        public TagTokenFilter(SelectorParameters parameters)
        {
        }

        private TagTokenFilter(TagTokenFilter filter)
        {
            Tags = filter.Tags;
        }

        public string[] Tags { get; set; }

        public object Clone()
        {
            return new TagTokenFilter(this);
        }

        public IList GetSelectedIds()
        {
            return Tags;
        }

        public void SetSelectedIds(IEnumerable keys)
        {
            // A null keys argument sets Tags to null, and any non-string key makes Cast throw.
            Tags = keys?.Cast<string>().ToArray();
        }

        public bool IsSelectedAll()
        {
            // Always false, so the tags are always handled as an explicit list.
            return false;
        }
    }
}
