// Stands in for DevExpress (Utils): written from the callers in this project, not the vendor's code.
using System.Collections.Generic;
using System.Drawing;

namespace DevExpress.Utils
{
    /// <summary>Images of an image collection, each with an optional key name.</summary>
    public class ImageList : List<Image>
    {
        private readonly Dictionary<int, string> keys = new Dictionary<int, string>();

        public void SetKeyName(int index, string name) => keys[index] = name;

        public Image this[string name]
        {
            get
            {
                foreach (var pair in keys)
                {
                    if (pair.Value == name && pair.Key < Count)
                    {
                        return this[pair.Key];
                    }
                }
                return null;
            }
        }
    }
}
