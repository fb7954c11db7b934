// Stands in for DevExpress (XtraLayout.Utils): written from the callers in this project, not the vendor's code.
namespace DevExpress.XtraLayout.Utils
{
    /// <summary>Space around a layout item's contents, given as left, right, top, bottom.</summary>
    public struct Padding
    {
        public Padding(int all) : this(all, all, all, all)
        {
        }

        public Padding(int left, int right, int top, int bottom)
        {
            Left = left;
            Right = right;
            Top = top;
            Bottom = bottom;
        }

        public int Left { get; set; }
        public int Right { get; set; }
        public int Top { get; set; }
        public int Bottom { get; set; }

        public int Width => Left + Right;
        public int Height => Top + Bottom;
    }
}
