/*
 * Checks that every sort matches List.Sort on an input with repeated values.
 */
using System;
using System.Collections.Generic;
using ContinueWhen.Common;
using Xunit;

namespace Proofs.Tests
{
    public class SortingAlgorithmsTests
    {
        [Fact]
        public void EachSortOrdersAscendingAndKeepsDuplicates()
        {
            List<int> input = new List<int> { 7, 3, 12, 3, 9, 5, 7, 4, 3 };
            List<int> expected = new List<int>(input);
            expected.Sort();

            Func<List<int>, List<int>>[] sorts = { SortingAlgorithms.BubbleSort, SortingAlgorithms.SelectionSort, SortingAlgorithms.CountingSort };
            foreach (Func<List<int>, List<int>> sort in sorts)
            {
                // Each sort gets a fresh copy, since the sorts work in place and would otherwise
                // receive already sorted input.
                Assert.Equal(expected, sort(new List<int>(input)));
            }
        }
    }
}
