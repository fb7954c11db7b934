/*
 * Wraps a byte array of image content behind a read-only property.
 */
namespace Com.Torsatra.ServiceManager.BaseUI
{
    public class ImageData
    {
        private readonly byte[] content;

        public ImageData(byte[] content)
        {
            this.content = content;
        }

        /// <summary>
        /// Returns the stored array itself, so changes by callers alter these bytes.
        /// </summary>
        public byte[] Content => this.content;
    }
}
