/*
 * Holds one sort's name, its sorted list and its elapsed time, and formats them as a single line.
 */
using System.Collections.Generic;

namespace ContinueWhen.Common
{
    /// <summary>
    /// What one sorting task hands to its continuation.
    /// </summary>
    public class SortingTaskResult
    {
        private readonly long elapsedMilliseconds;
        private readonly List<int> sorted;
        private readonly string sortName;

        public SortingTaskResult(long elapsedMilliseconds, List<int> sorted, string sortName)
        {
            this.elapsedMilliseconds = elapsedMilliseconds;
            this.sorted = sorted;
            this.sortName = sortName;
        }

        public override string ToString()
        {
            // The count is read when the line is formatted; for example, "Bubble Sort", 5000
            // values and 12 ms give "Bubble Sort: sorted 5000 values in 12 ms".
            return string.Format("{0}: sorted {1} values in {2} ms", sortName, sorted.Count, elapsedMilliseconds);
        }
    }
}
