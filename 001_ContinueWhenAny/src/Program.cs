/*
 * Fills a list with 5000 random integers, starts three tasks that each copy that shared list and
 * time a different sort on the copy, and attaches one continuation that prints the result of
 * whichever task finishes first. Each task sorts only its own copy, so the shared list is read
 * concurrently but not changed. Main then blocks on input so the process stays alive long enough
 * for the continuation to print.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Threading.Tasks;
using ContinueWhen.Common;

namespace ContinueWhenAny
{
    class Program
    {
        static void Main(string[] args)
        {
            #region Create a large list of randomnly generated numbers to give to the sorting algorithms
            Random r = new Random();
            List<int> duplicateList = new List<int>();
            int howMany = 5000;
            for (int i = 0; i < howMany; ++i)
            {
                // r.Next(howMany) yields values from 0 to 4999, so with 5000 draws repeated values
                // are expected.
                duplicateList.Add(r.Next(howMany));
            }
            #endregion

            #region Start 3 Tasks, each performing a different Sort algorithm
            Task<SortingTaskResult>[] tasks = new Task<SortingTaskResult>[3];
            // The list is handed over as the task's state object and cast back inside, instead of
            // being captured by the lambda.
            tasks[0] = Task.Factory.StartNew(state =>
            {
                Stopwatch s = new Stopwatch();
                // The stopwatch starts before the copy loop, so each reported time includes
                // copying 5000 items as well as sorting.
                s.Start();
                List<int> innerList = (List<int>)state;
                List<int> listCopy = new List<int>();
                for (int i = 0; i < innerList.Count; ++i)
                {
                    listCopy.Add(innerList[i]);
                }
                List<int> bubbleList = SortingAlgorithms.BubbleSort(listCopy);
                s.Stop();
                return new SortingTaskResult(s.ElapsedMilliseconds, bubbleList, "Bubble Sort");
            }, duplicateList);
            tasks[1] = Task.Factory.StartNew(state =>
            {
                Stopwatch s = new Stopwatch();
                s.Start();
                List<int> innerList = (List<int>)state;
                List<int> listCopy = new List<int>();
                for (int i = 0; i < innerList.Count; ++i)
                {
                    listCopy.Add(innerList[i]);
                }
                List<int> selectionList = SortingAlgorithms.SelectionSort(listCopy);
                s.Stop();
                return new SortingTaskResult(s.ElapsedMilliseconds, selectionList, "Selection Sort");
            }, duplicateList);
            tasks[2] = Task.Factory.StartNew(state =>
            {
                Stopwatch s = new Stopwatch();
                s.Start();
                List<int> innerList = (List<int>)state;
                List<int> listCopy = new List<int>();
                for (int i = 0; i < innerList.Count; ++i)
                {
                    listCopy.Add(innerList[i]);
                }
                List<int> countingList = SortingAlgorithms.CountingSort(listCopy);
                s.Stop();
                return new SortingTaskResult(s.ElapsedMilliseconds, countingList, "Counting Sort");
            }, duplicateList);
            #endregion

            #region Give one more task to continue running after any antecedent completes
            // The continuation runs once, for the first task to complete; the other sorts keep
            // running, but their results are never printed.
            Task.Factory.ContinueWhenAny(tasks,
                antecedent =>
                {
                    Console.WriteLine(antecedent.Result.ToString());
                });
            #endregion

            // Task pool threads are background threads, so without this wait Main could return and
            // end the process before anything prints.
            Console.ReadLine();
        }
    }
}
