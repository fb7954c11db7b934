// Stands in for DevExpress (Office): written from the callers in this project, not the vendor's code.
using System;

namespace DevExpress.Office.Utils
{
    /// <summary>Unit conversions of the document model, which measures in documents (1/300 inch).</summary>
    public static class Units
    {
        private const float DOCUMENTS_PER_INCH = 300f;

        public static int DocumentsToPixels(int value, float dpi) => (int)Math.Round(value * dpi / DOCUMENTS_PER_INCH);

        public static int PixelsToDocuments(int value, float dpi) => (int)Math.Round(value * DOCUMENTS_PER_INCH / dpi);
    }
}
