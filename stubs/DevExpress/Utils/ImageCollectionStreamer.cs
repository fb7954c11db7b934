// Stands in for DevExpress (Utils): written from the callers in this project, not the vendor's code.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Runtime.Serialization;

namespace DevExpress.Utils
{
    /// <summary>Serializable holder of an image collection's images, as kept in resources.</summary>
    [Serializable]
    public class ImageCollectionStreamer : ISerializable
    {
        public ImageCollectionStreamer(IEnumerable<Image> images)
        {
            Images = new List<Image>(images);
        }

        protected ImageCollectionStreamer(SerializationInfo info, StreamingContext context)
        {
            Images = new List<Image>((Image[])info.GetValue("Images", typeof(Image[])));
        }

        public List<Image> Images { get; }

        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            info.AddValue("Images", Images.ToArray());
        }
    }
}
