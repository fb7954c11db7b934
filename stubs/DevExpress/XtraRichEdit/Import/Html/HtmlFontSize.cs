// Stands in for DevExpress (XtraRichEdit.Import.Html): written from the callers in this project, not the vendor's code.
using System.Collections.Generic;

namespace DevExpress.XtraRichEdit.Import.Html
{
    /// <summary>The HTML font sizes 1 to 7 and the point sizes they stand for.</summary>
    public class HtmlFontSize
    {
        private static readonly float[] PointSizes = { 8f, 10f, 12f, 14f, 18f, 24f, 36f };

        public IDictionary<int, float> CreateHtmlToDocumentFontSizeTable()
        {
            var table = new Dictionary<int, float>();
            for (int i = 0; i < PointSizes.Length; i++)
            {
                table.Add(i + 1, PointSizes[i]);
            }
            return table;
        }
    }
}
