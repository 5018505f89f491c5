namespace Toolkits.AStar
{
    /// <summary>
    /// Debug callback of a path finder: a step from one node to another with its costs.
    /// </summary>
    public delegate void PathFinderDebugHandler(int fromX, int fromY, int x, int y, int totalCost, int cost);
}
