/*
 * Array-backed binary heap in which index i has children 2i+1 and 2i+2. Push sifts a new item up,
 * and Pop moves the last item to the root and sifts it down, both in O(log n). The comparer alone
 * decides the order, so whatever it ranks first comes out of Pop first.
 */
using System.Collections.Generic;

namespace Toolkits.AStar
{
    /// <summary>
    /// Binary min-heap ordered by the given comparer: Pop returns the smallest item. Equal items
    /// may be pushed more than once.
    /// </summary>
    public class PriorityQueueB<T>
    {
        protected List<T> InnerList = new List<T>();
        protected IComparer<T> mComparer;

        public PriorityQueueB(IComparer<T> comparer)
        {
            mComparer = comparer;
        }

        public int Count
        {
            get { return InnerList.Count; }
        }

        /// <summary>
        /// Adds the item and returns the index it settled at.
        /// </summary>
        public int Push(T item)
        {
            int p = InnerList.Count;
            InnerList.Add(item);
            while (p > 0)
            {
                int parent = (p - 1) / 2;
                // Stopping on >= 0 leaves an item equal to its parent below that parent, so equal
                // items are never swapped needlessly.
                if (mComparer.Compare(InnerList[p], InnerList[parent]) >= 0)
                    break;
                Swap(p, parent);
                p = parent;
            }
            return p;
        }

        public T Pop()
        {
            // On an empty queue InnerList[0] throws ArgumentOutOfRangeException, so Count must be
            // checked before calling Pop.
            T result = InnerList[0];
            int last = InnerList.Count - 1;
            // When one item remains, last is 0: the root is copied onto itself and then removed,
            // which leaves an empty list and skips the sift loop.
            InnerList[0] = InnerList[last];
            InnerList.RemoveAt(last);
            int p = 0;
            while (true)
            {
                int min = p;
                int left = 2 * p + 1;
                int right = left + 1;
                if (left < InnerList.Count && mComparer.Compare(InnerList[left], InnerList[min]) < 0)
                    min = left;
                if (right < InnerList.Count && mComparer.Compare(InnerList[right], InnerList[min]) < 0)
                    min = right;
                if (min == p)
                    break;
                Swap(p, min);
                p = min;
            }
            return result;
        }

        public void Clear()
        {
            InnerList.Clear();
        }

        private void Swap(int i, int j)
        {
            T h = InnerList[i];
            InnerList[i] = InnerList[j];
            InnerList[j] = h;
        }
    }
}
