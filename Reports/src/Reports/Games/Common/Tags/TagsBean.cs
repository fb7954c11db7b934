/*
 * Shared state between the tag edit dialog and its owner: the tag text, the suggestion list, and
 * the load, save and save-result callbacks.
 */
using System;
using System.Collections.Generic;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Common.Tags
{
    class TagsBean
    {
        public string Tags { get; set; }
        public IReadOnlyList<string> UsedTags { get; set; }
        public Action<bool> OnUsedTagsLoaded { get; set; }
        public Action Save { get; set; }
        public Action<bool> OnSavingCompleted { get; set; }
    }
}
