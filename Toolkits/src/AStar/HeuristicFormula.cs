namespace Toolkits.AStar
{
    /// <summary>
    /// How the path finder estimates H, the remaining cost to the end node.
    /// </summary>
    public enum HeuristicFormula
    {
        Manhattan,
        MaxDXDY,
        DiagonalShortCut,
        Euclidean,
        EuclideanNoSQR,
        Custom1
    }
}
