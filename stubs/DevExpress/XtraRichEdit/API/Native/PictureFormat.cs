// Stands in for DevExpress (XtraRichEdit.API.Native): written from the callers in this project, not the vendor's code.
namespace DevExpress.XtraRichEdit.API.Native
{
    /// <summary>Where a picture shape's image comes from.</summary>
    public class PictureFormat
    {
        public string PictureUri { get; set; }
    }
}
