// Stands in for DevExpress (Utils): written from the callers in this project, not the vendor's code.
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;

namespace DevExpress.Utils
{
    /// <summary>Images addressed by index, filled from a resource stream.</summary>
    public class ImageCollection : Component, ISupportInitialize
    {
        public ImageCollection()
        {
        }

        public ImageCollection(IContainer container)
        {
            container?.Add(this);
        }

        public ImageList Images { get; } = new ImageList();

        public ImageCollectionStreamer ImageStream
        {
            get => new ImageCollectionStreamer(Images);
            set
            {
                Images.Clear();
                if (value != null)
                {
                    Images.AddRange(value.Images);
                }
            }
        }

        void ISupportInitialize.BeginInit()
        {
        }

        void ISupportInitialize.EndInit()
        {
        }
    }
}
