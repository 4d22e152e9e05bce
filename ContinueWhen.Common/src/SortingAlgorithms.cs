/*
 * Three sorts that order an integer list in place, ascending, and return the same list. Bubble and
 * selection sort swap elements, while counting sort tallies each value and then overwrites the
 * list from the tallies.
 */
using System.Collections.Generic;

namespace ContinueWhen.Common
{
    /// <summary>
    /// Sorts that order the list they are given in place, ascending, and return it.
    /// </summary>
    public static class SortingAlgorithms
    {
        public static List<int> BubbleSort(List<int> list)
        {
            // Each pass moves the largest remaining value into slot end, so the next pass stops
            // one slot earlier; for [3,1,2] one pass yields [1,2,3].
            for (int end = list.Count - 1; end > 0; --end)
            {
                for (int i = 0; i < end; ++i)
                {
                    if (list[i] > list[i + 1])
                    {
                        int swap = list[i];
                        list[i] = list[i + 1];
                        list[i + 1] = swap;
                    }
                }
            }
            return list;
        }

        public static List<int> SelectionSort(List<int> list)
        {
            // The last slot needs no pass of its own, since it is left holding the largest value.
            for (int start = 0; start < list.Count - 1; ++start)
            {
                int smallest = start;
                for (int i = start + 1; i < list.Count; ++i)
                {
                    if (list[i] < list[smallest])
                    {
                        smallest = i;
                    }
                }
                int swap = list[start];
                list[start] = list[smallest];
                list[smallest] = swap;
            }
            return list;
        }

        /// <summary>
        /// Counts each value over the list's own span, from its smallest to its largest value.
        /// </summary>
        public static List<int> CountingSort(List<int> list)
        {
            // An empty list throws here.
            int min = list[0];
            int max = list[0];
            foreach (int value in list)
            {
                if (value < min) { min = value; }
                if (value > max) { max = value; }
            }

            // There is one slot per value in the span: for [5,3,5], min 3 and max 5 give counts
            // [1,0,2], which the loop below writes back as 3,5,5.
            int[] counts = new int[max - min + 1];
            foreach (int value in list)
            {
                ++counts[value - min];
            }

            int index = 0;
            for (int i = 0; i < counts.Length; ++i)
            {
                for (int c = 0; c < counts[i]; ++c)
                {
                    list[index++] = i + min;
                }
            }
            return list;
        }
    }
}
