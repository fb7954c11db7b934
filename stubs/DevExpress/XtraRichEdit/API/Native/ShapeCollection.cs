// Stands in for DevExpress (XtraRichEdit.API.Native): written from the callers in this project, not the vendor's code.
using System.Collections;
using System.Collections.Generic;

namespace DevExpress.XtraRichEdit.API.Native
{
    /// <summary>The pictures of a document, each standing at an object character of the text.</summary>
    public class ShapeCollection : IReadOnlyList<Shape>
    {
        private readonly List<Shape> shapes = new List<Shape>();
        private readonly Document document;

        internal ShapeCollection(Document document)
        {
            this.document = document;
        }

        public int Count => shapes.Count;

        public Shape this[int index] => shapes[index];

        /// <summary>Inserts a picture at a position.</summary>
        public Shape InsertPicture(DocumentPosition position, string pictureUri)
        {
            document.InsertText(position.ToInt(), Document.OBJECT_CHARACTER.ToString());
            var shape = new Shape(document.Track(position.ToInt(), 1));
            shape.PictureFormat.PictureUri = pictureUri;
            shapes.Add(shape);
            return shape;
        }

        /// <summary>The pictures within a range.</summary>
        public IReadOnlyList<Shape> Get(DocumentRange range) => shapes.FindAll(shape => Document.Overlaps(shape.Range, range));

        internal void RemoveEmpty() => shapes.RemoveAll(shape => shape.Range.Length == 0);

        public IEnumerator<Shape> GetEnumerator() => shapes.GetEnumerator();

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }
}
