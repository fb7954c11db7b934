// Stands in for DevExpress (Portable): written from the callers in this project, not the vendor's code.
namespace DevExpress.Portable
{
    /// <summary>Padding in pixels around a document view.</summary>
    public struct PortablePadding
    {
        public PortablePadding(int left, int top, int right, int bottom)
        {
            Left = left;
            Top = top;
            Right = right;
            Bottom = bottom;
        }

        public int Left { get; }
        public int Top { get; }
        public int Right { get; }
        public int Bottom { get; }
    }
}
