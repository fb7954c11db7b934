/*
 * Two image size modes, Normal and AutoSize; Normal has the value 0, so it is the default.
 */
namespace Com.Torsatra.ServiceManager.BaseUI
{
    public enum ImageSizeMode
    {
        Normal,
        AutoSize
    }
}
