using System;

namespace Com.Torsatra.ServiceManager.BaseUI
{
    /// <summary>
    /// How an image column fits its picture into the cell.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Field)]
    public class ImageSizeModeAttribute : Attribute
    {
        public ImageSizeModeAttribute(ImageSizeMode mode)
        {
            Mode = mode;
        }

        public ImageSizeMode Mode { get; }
    }
}
