namespace Toolkits.AStar
{
    /// <summary>
    /// One step of a found path. A value type: FindPath fills one local and adds copies of it.
    /// </summary>
    public struct PathFinderNode
    {
        public int F;
        public int G;
        public int H;
        public int X;
        public int Y;
        public int NodeNum;
        public int ParentNum;
    }
}
