/*
 * Finds a route between two node indices of a caller-supplied graph with A*, where every edge
 * costs 1 and a selectable heuristic built from the nodes' X and Y coordinates orders the open
 * queue. PathFinderGraph keeps a parallel list of per-node search records whose F values the
 * queue's comparer reads, so each node's F must be written before its index is pushed. The records
 * are reused across calls: the open and closed markers move forward instead of every record being
 * reset. A found route is rebuilt by following parent indices from the end back to the start,
 * whose parent is itself.
 */
using System;

using System.Collections;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using Toolkits.Auxiliary;
using Toolkits.Struct;

using System.Linq;
using System.Xml.Linq;

namespace Toolkits.AStar
{
    /// <summary>
    /// Caller-side description of one graph node; its position in the list passed to
    /// PathFinderGraph is its index, NextNodes holds neighbour indices, and X and Y feed the
    /// heuristic.
    /// </summary>
    public class PathNodeGraph
    {
        public int X;
        public int Y;
        public List<int> NextNodes;
        /// <summary>
        /// A neighbour whose block is 0 is never entered; any other value makes it passable.
        /// </summary>
        public int block;
        public int NodeNum;
        public int ParentNum;
    }

    public class PathFinderGraph : IPathFinder
    {
        public event PathFinderDebugHandler PathFinderDebug;

        /// <summary>
        /// Caller's graph, indexed by node number; the search reads neighbours, block flags and
        /// coordinates from it.
        /// </summary>
        private List<PathNodeGraph> mNodeList;

        /// <summary>
        /// Open queue of node indices, ordered by comparing the F values stored in mCalcList; a
        /// node can sit in it more than once when a shorter route to it is found later.
        /// </summary>
        private PriorityQueueB<int> mOpen;
        /// <summary>
        /// Result list; FindPath returns this same instance, so a later call clears and refills the
        /// list an earlier caller received.
        /// </summary>
        private List<PathFinderNode> mClose = new List<PathFinderNode>();
        /// <summary>
        /// Set by FindPathStop; the search loop checks it before each pop and then ends without a
        /// path.
        /// </summary>
        private bool mStop;
        /// <summary>
        /// Cleared when FindPath starts and set again on each of its return paths.
        /// </summary>
        private bool mStopped = true;
        private int mHoriz;
        private HeuristicFormula mFormula = HeuristicFormula.Manhattan;
        private bool mDiagonals = true;
        private int mHEstimate = 2;
        private bool mPunishChangeDirection;
        private bool mTieBreaker;
        private bool mHeavyDiagonals;
        /// <summary>
        /// Maximum expansions before giving up: with 2000, 2001 nodes can be expanded and the next
        /// non-end pop returns null.
        /// </summary>
        private int mSearchLimit = 2000;
        private double mCompletedTime;
        private bool mDebugProgress;
        private bool mDebugFoundPath;
        /// <summary>
        /// Per-node search state (F, G, parent, status), one entry per graph node at the same
        /// index, shared with the queue's comparer.
        /// </summary>
        private List<PathFinderNodeGraph> mCalcList;

        private int mH;
        private int mLocation;
        private int mNewLocation;
        private ushort mLocationX;
        private ushort mLocationY;
        private ushort mNewLocationX;
        private ushort mNewLocationY;
        private int mCloseNodeCounter;
        private int mNodeCount;
        private ushort mNodeListXMinus1;
        private ushort mNodeListYLog2;
        /// <summary>
        /// Status values meaning open and closed in the current search; any other value in a record
        /// means the node is untouched this time.
        /// </summary>
        private byte mOpenNodeValue = 1;
        private byte mCloseNodeValue = 2;
        private bool mFound;
        private int mEndLocation;
        private int mNewG;

        public PathFinderGraph(List<PathNodeGraph> nodelist)
        {
            if (nodelist == null)
                throw new Exception("NodeList cannot be null");
            mNodeList = nodelist;

            mNodeCount = nodelist.Count;
            if (mNodeCount <= 0)
                throw new Exception("Invalid NodeList, size in NodeList Should larger than 0 不能传入为零的节点列表，中国人不放洋屁");

            // NextNodes is assigned by reference, so each search record sees the same neighbour
            // list object as the caller's node.
            if (mCalcList == null || mCalcList.Count != mNodeCount)
            {
                mCalcList = new List<PathFinderNodeGraph>(mNodeCount);
                for (int i = 0; i < mNodeCount; i++)
                    mCalcList.Add(new PathFinderNodeGraph { NodeNum = i, NextNodes = nodelist[i].NextNodes });
            }

            // The comparer holds mCalcList itself, so it always compares the F values current at
            // comparison time.
            mOpen = new PriorityQueueB<int>(new ComparePFNodeMatrix(mCalcList));
        }

        /// <summary>Get the current status of this PathFinder.</summary>
        public bool Stopped
        {
            get { return mStopped; }
        }

        /// <summary>Get or set the method used to calculate the "H".</summary>
        public HeuristicFormula Formula
        {
            get { return mFormula; }
            set { mFormula = value; }
        }

        /// <summary>Get or set if may search in diagonals too.</summary>
        /// <seealso cref="PunishChangeDirection"/>
        /// <seealso cref="HeavyDiagonals"/>
        public bool Diagonals
        {
            get { return mDiagonals; }
            set { mDiagonals = value; }
        }

        /// <summary>Get or set if diagonal paths are as long as they really are or if they are measured like horizontal paths.</summary>
        /// <seealso cref="Diagonals"/>
        public bool HeavyDiagonals
        {
            get { return mHeavyDiagonals; }
            set { mHeavyDiagonals = value; }
        }

        /// <summary>The estimation grade.</summary>
        public int HeuristicEstimate
        {
            get { return mHEstimate; }
            set { mHEstimate = value; }
        }

        /// <summary>Get or set if it will punish a direction change more than just maintain a direction, even if by a diagonal.</summary>
        /// <seealso cref="Diagonals"/>
        public bool PunishChangeDirection
        {
            get { return mPunishChangeDirection; }
            set { mPunishChangeDirection = value; }
        }

        /// <summary>Get or set if it will tie breaking the path.</summary>
        public bool TieBreaker
        {
            get { return mTieBreaker; }
            set { mTieBreaker = value; }
        }

        /// <summary>Get or set the limit of how much the process can walk of iterations before concludes that path does not exists.</summary>
        public int SearchLimit
        {
            get { return mSearchLimit; }
            set { mSearchLimit = value; }
        }

        /// <summary>Get the time that the last process took to complete, in miliseconds.</summary>
        public double CompletedTime
        {
            get { return mCompletedTime; }
            set { mCompletedTime = value; }
        }

        /// <summary>Determines if the DebugProgress event will be fired. Set to false to increase the speed of path finder.</summary>
        public bool DebugProgress
        {
            get { return mDebugProgress; }
            set { mDebugProgress = value; }
        }

        /// <summary>Determine if the DebugFoundPath will be fired. Set to false to increase the speed of path finder.</summary>
        public bool DebugFoundPath
        {
            get { return mDebugFoundPath; }
            set { mDebugFoundPath = value; }
        }

        /// <summary>Stop the current search.</summary>
        public void FindPathStop()
        {
            mStop = true;
        }

        /// <summary>
        /// Both arguments are node indices; returns the route ordered end first, or null when the
        /// queue empties, the search limit is exceeded or FindPathStop is called.
        /// </summary>
        public List<PathFinderNode> FindPath(int start, int end)
        {
            // Only one search at a time can use the shared fields; FindPathStop does not take this
            // lock, so it can interrupt a running search.
            lock (this)
            {
                mFound = false;
                mStop = false;
                mStopped = false;
                mCloseNodeCounter = 0;
                // Shifting both markers by 2 makes statuses left by the previous search match
                // neither, so mCalcList needs no reset: 1 and 2 become 3 and 4. Once the byte
                // markers wrap, the statuses are cleared and the markers start again at 1 and 2.
                mOpenNodeValue += 2;
                mCloseNodeValue += 2;
                if (mCloseNodeValue < mOpenNodeValue)
                {
                    foreach (PathFinderNodeGraph n in mCalcList)
                    {
                        n.Status = 0;
                    }
                    mOpenNodeValue = 1;
                    mCloseNodeValue = 2;
                }
                mOpen.Clear();
                mClose.Clear();

                mLocation = start;
                mEndLocation = end;
                mCalcList[mLocation].G = 0;
                // This F only matters for the first pop, when the start is alone in the queue.
                mCalcList[mLocation].F = mHEstimate;
                // The start is its own parent; the backtrace stops at the first node that is its
                // own parent.
                mCalcList[mLocation].Parent = start;

                mCalcList[mLocation].Status = mOpenNodeValue;
                mOpen.Push(mLocation);
                while (mOpen.Count > 0 && !mStop)
                {
                    mLocation = mOpen.Pop();

                    // When a node was pushed again with a shorter G, its older entries stay in the
                    // queue; once the node is closed those leftovers are skipped here.
                    if (mCalcList[mLocation].Status == mCloseNodeValue) continue;

                    // The end is accepted when it is popped, not when it is first pushed as a
                    // neighbour.
                    if (mLocation == mEndLocation)
                    {
                        mCalcList[mLocation].Status = mCloseNodeValue;
                        mFound = true;
                        break;
                    }
                    if (mCloseNodeCounter > mSearchLimit)
                    {
                        mStopped = true;
                        return null;
                    }

                    foreach (int temp in mNodeList[mLocation].NextNodes)
                    {
                        mNewLocation = temp;
                        if (mNodeList[mNewLocation].block == 0) continue;

                        // Every edge costs 1, so G is the hop count from the start along the
                        // parent chain.
                        mNewG = mCalcList[mLocation].G + 1;

                        // A neighbour already open or closed in this search is updated only when
                        // the new route is strictly shorter; a closed node updated here is pushed
                        // and reopened.
                        if (mCalcList[mNewLocation].Status == mOpenNodeValue || mCalcList[mNewLocation].Status == mCloseNodeValue)
                        {
                            if (mCalcList[mNewLocation].G <= mNewG) continue;
                        }

                        mCalcList[mNewLocation].Parent = mLocation;
                        mCalcList[mNewLocation].G = mNewG;

                        // With mHEstimate 2 and a neighbour 3 from the end in X and 4 in Y:
                        // Manhattan gives 2*(3+4)=14, MaxDXDY 2*4=8, DiagonalShortCut
                        // 4*3+2*(7-6)=14, Euclidean (int)(2*5)=10, EuclideanNoSQR 2*25=50.
                        switch (mFormula)
                        {
                            default:
                            case HeuristicFormula.Manhattan:
                                mH = mHEstimate * (Math.Abs(mNodeList[mNewLocation].X - mNodeList[end].X) + Math.Abs(mNodeList[mNewLocation].Y - mNodeList[end].Y));
                                break;
                            case HeuristicFormula.MaxDXDY:
                                mH = mHEstimate * (Math.Max(Math.Abs(mNodeList[mNewLocation].X - mNodeList[end].X), Math.Abs(mNodeList[mNewLocation].Y - mNodeList[end].Y)));
                                break;
                            case HeuristicFormula.DiagonalShortCut:
                                int h_diagonal = Math.Min(Math.Abs(mNodeList[mNewLocation].X - mNodeList[end].X), Math.Abs(mNodeList[mNewLocation].Y - mNodeList[end].Y));
                                int h_straight = (Math.Abs(mNodeList[mNewLocation].X - mNodeList[end].X) + Math.Abs(mNodeList[mNewLocation].Y - mNodeList[end].Y));
                                mH = (mHEstimate * 2) * h_diagonal + mHEstimate * (h_straight - 2 * h_diagonal);
                                break;
                            case HeuristicFormula.Euclidean:
                                mH = (int)(mHEstimate * Math.Sqrt(Math.Pow((mNodeList[mNewLocation].X - (double)mNodeList[end].X), 2) + Math.Pow((mNodeList[mNewLocation].Y - (double)mNodeList[end].Y), 2)));
                                break;
                            case HeuristicFormula.EuclideanNoSQR:
                                mH = (int)(mHEstimate * (Math.Pow((mNodeList[mNewLocation].X - (double)mNodeList[end].X), 2) + Math.Pow((mNodeList[mNewLocation].Y - (double)mNodeList[end].Y), 2)));
                                break;
                            case HeuristicFormula.Custom1:
                                // For the same 3 and 4, Orthogonal is 1 and Diagonal is (7-1)/2=3,
                                // so mH is 2*(3+1+3+4)=22.
                                Point2D dxy = new Point2D(Math.Abs(mNodeList[end].X - mNodeList[mNewLocation].X), Math.Abs(mNodeList[end].Y - mNodeList[mNewLocation].Y));
                                int Orthogonal = Math.Abs(dxy.X - dxy.Y);
                                int Diagonal = Math.Abs((((dxy.X + dxy.Y) - Orthogonal) / 2));
                                mH = mHEstimate * (Diagonal + Orthogonal + dxy.X + dxy.Y);
                                break;
                        }
                        // F must be written before the push because the comparer reads it from
                        // mCalcList.
                        mCalcList[mNewLocation].F = mNewG + mH;

                        mOpen.Push(mNewLocation);
                        mCalcList[mNewLocation].Status = mOpenNodeValue;
                    }

                    // Counts expansions for the search limit; the node is closed only after all
                    // its neighbours have been handled.
                    mCloseNodeCounter++;
                    mCalcList[mLocation].Status = mCloseNodeValue;
                }

                if (mFound)
                {
                    //过去路径构成
                    //从命名节点反向回推

                    mClose.Clear();
                    // For a route 0, 1, 2 ending at 2, the list is built as [2, 1, 0]; each entry
                    // takes the stored F and G, H is set to 0, and X and Y come from the caller's
                    // nodes.
                    PathFinderNodeGraph fNodeTmp = mCalcList[end];
                    PathFinderNode fNode = default(PathFinderNode);
                    fNode.F = fNodeTmp.F;
                    fNode.G = fNodeTmp.G;
                    fNode.H = 0;
                    fNode.ParentNum = fNodeTmp.Parent;
                    fNode.NodeNum = fNodeTmp.NodeNum;
                    fNode.X = mNodeList[end].X;
                    fNode.Y = mNodeList[end].Y;

                    // Stops at the start node, whose Parent was set to itself.
                    while (fNode.NodeNum != fNode.ParentNum)
                    {
                        mClose.Add(fNode);

                        fNodeTmp = mCalcList[fNode.ParentNum];
                        fNode.F = fNodeTmp.F;
                        fNode.G = fNodeTmp.G;
                        fNode.H = 0;
                        fNode.NodeNum = fNodeTmp.NodeNum;
                        fNode.ParentNum = fNodeTmp.Parent;
                        fNode.X = mNodeList[fNode.NodeNum].X;
                        fNode.Y = mNodeList[fNode.NodeNum].Y;

                    }
                    // Adds the start node, which the loop condition stopped before adding.
                    mClose.Add(fNode);

                    mStopped = true;
                    return mClose;
                }

                // Reached when the queue empties or a stop was requested.
                mStopped = true;
                return null;
            }
        }

        public List<PathFinderNode> FindPath(Point2D start, Point2D end)
        {
            return null;

        }

        //上面是使用

        //下面是辅助使用

        /// <summary>Compare the F value of two nodes. Will return positive if the second have smaller F than the first, negative if it is bigger and zero if equal.</summary>

        internal class ComparePFNodeMatrix : IComparer<int>
        {
            private List<PathFinderNodeGraph> mMatrix;

            /// <summary>Construct a new instance.</summary>
            /// <param name="matrix">Matrix where nodes are.</param>
            public ComparePFNodeMatrix(List<PathFinderNodeGraph> matrix)
            {
                mMatrix = matrix;
            }
            /// <summary>
            /// Orders two node indices by their current F: 1 when a's F is larger, -1 when smaller,
            /// 0 on a tie.
            /// </summary>
            public int Compare(int a, int b)
            {
                if (mMatrix[a].F > mMatrix[b].F)
                    return 1;
                else if (mMatrix[a].F < mMatrix[b].F)
                    return -1;
                return 0;
            }
        }


        /// <summary>
        /// Search record for one node; Status holds the marker of the last search that touched it,
        /// and Parent is the index of the node it was reached from.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        internal class PathFinderNodeGraph
        {
            public int F;
            public int G;
            public int NodeNum;
            public int Parent;

            public List<int> NextNodes;
            public byte Status;
        }

    }
}
