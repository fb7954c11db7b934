// Stands in for DevExpress (XtraRichEdit.API.Native): written from the callers in this project, not the vendor's code.
using System.Collections;
using System.Collections.Generic;

namespace DevExpress.XtraRichEdit.API.Native
{
    /// <summary>The links of a document.</summary>
    public class HyperlinkCollection : IReadOnlyList<Hyperlink>
    {
        private readonly List<Hyperlink> links = new List<Hyperlink>();
        private readonly Document document;

        internal HyperlinkCollection(Document document)
        {
            this.document = document;
        }

        public int Count => links.Count;

        public Hyperlink this[int index] => links[index];

        public Hyperlink Create(DocumentRange range)
        {
            var link = new Hyperlink(document.Track(range.StartOffset, range.Length));
            links.Add(link);
            return link;
        }

        public void Remove(Hyperlink link)
        {
            links.Remove(link);
            document.Untrack(link.Range);
        }

        /// <summary>The links that overlap a range, or contain it when it is empty.</summary>
        public IReadOnlyList<Hyperlink> Get(DocumentRange range) => links.FindAll(link => Document.Overlaps(link.Range, range));

        public IEnumerator<Hyperlink> GetEnumerator() => links.GetEnumerator();

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }
}
