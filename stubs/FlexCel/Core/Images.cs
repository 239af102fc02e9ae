// Stands in for FlexCel's image placement types: where an image sits on a sheet and the name of its shape.
namespace FlexCel.Core
{
    /// <summary>
    /// Places an image over the cells from (Row1, Col1) to (Row2, Col2), both included, 1-based.
    /// </summary>
    public class TClientAnchor
    {
        public TClientAnchor(int row1, int col1, int row2, int col2)
        {
            Row1 = row1;
            Col1 = col1;
            Row2 = row2;
            Col2 = col2;
        }

        public int Row1 { get; }
        public int Col1 { get; }
        public int Row2 { get; }
        public int Col2 { get; }
    }

    public class TImageProperties
    {
        public TClientAnchor Anchor { get; set; }

        /// <summary>
        /// The name of the image's shape, which GetObjectName returns.
        /// </summary>
        public string ShapeName { get; set; }
    }
}
