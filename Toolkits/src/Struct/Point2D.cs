namespace Toolkits.Struct
{
    /// <summary>
    /// A plain coordinate pair.
    /// </summary>
    public struct Point2D
    {
        public int X;
        public int Y;

        public Point2D(int x, int y)
        {
            X = x;
            Y = y;
        }
    }
}
