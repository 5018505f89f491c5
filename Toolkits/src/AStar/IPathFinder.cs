/*
 * Contract shared by the path finders. The search options are properties, so they must be set
 * before FindPath is called with a start and an end Point2D; FindPath then returns a list of
 * PathFinderNode steps.
 */
using System.Collections.Generic;
using Toolkits.Struct;

namespace Toolkits.AStar
{
    /// <summary>
    /// The settings and calls common to the path finders.
    /// </summary>
    public interface IPathFinder
    {
        event PathFinderDebugHandler PathFinderDebug;

        bool Stopped { get; }
        HeuristicFormula Formula { get; set; }
        bool Diagonals { get; set; }
        bool HeavyDiagonals { get; set; }
        int HeuristicEstimate { get; set; }
        bool PunishChangeDirection { get; set; }
        bool TieBreaker { get; set; }
        int SearchLimit { get; set; }
        double CompletedTime { get; set; }
        bool DebugProgress { get; set; }
        bool DebugFoundPath { get; set; }

        void FindPathStop();
        List<PathFinderNode> FindPath(Point2D start, Point2D end);
    }
}
