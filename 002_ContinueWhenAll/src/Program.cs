/*
 * Builds one list of 5000 random integers, then starts three tasks that each copy it and time a
 * different sort. A continuation prints every task's result once all three have finished. The
 * tasks only read the shared list, passed as task state, so each sort works on its own copy. Main
 * never waits on the continuation, so Console.ReadLine is what keeps the process running until
 * results appear.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Diagnostics;
using ContinueWhen.Common;

namespace ContinueWhenAll
{
    class Program
    {
        static void Main(string[] args)
        {

            Random rand = new Random();
            List<int> numberList = new List<int>();
            int max = 5000;
            for (int i = 0; i < max; i++)
            {
                // rand.Next(max) yields values from 0 to 4999, so every value is below the list
                // length.
                numberList.Add(rand.Next(max));
            }

            // [1] Run all tasks
            Task<SortingTaskResult>[] runningTasks = new Task<SortingTaskResult>[3];
            runningTasks[0] = Task.Factory.StartNew(state =>
            {
                Stopwatch watch = new Stopwatch();
                watch.Start();
                List<int> list = (List<int>)state;
                List<int> tolist = new List<int>();
                // The copy keeps the three sorts off a common list, and because the watch starts
                // first, the copy time is counted in each result.
                for (int i = 0; i < list.Count; i++) { tolist.Add(list[i]); }

                List<int> sortedList = SortingAlgorithms.BubbleSort(tolist);
                watch.Stop();

                return new SortingTaskResult(watch.ElapsedMilliseconds, sortedList, "Bubble Sort");
            }, numberList);

            runningTasks[1] = Task.Factory.StartNew(state =>
            {
                Stopwatch watch = new Stopwatch();
                watch.Start();
                List<int> list = (List<int>)state;
                List<int> tolist = new List<int>();
                for (int i = 0; i < list.Count; i++) { tolist.Add(list[i]); }

                List<int> sortedList = SortingAlgorithms.SelectionSort(tolist);
                watch.Stop();

                return new SortingTaskResult(watch.ElapsedMilliseconds, sortedList, "Selection Sort");
            }, numberList);

            runningTasks[2] = Task.Factory.StartNew(state =>
            {
                Stopwatch watch = new Stopwatch();
                watch.Start();
                List<int> list = (List<int>)state;
                List<int> tolist = new List<int>();
                for (int i = 0; i < list.Count; i++) { tolist.Add(list[i]); }
                List<int> sortedList = SortingAlgorithms.CountingSort(tolist);
                watch.Stop();

                return new SortingTaskResult(watch.ElapsedMilliseconds, sortedList, "Counting Sort");
            }, numberList);


            // [2] Using continuation task and execute
            //     after all other tasks have been completed
            Task.Factory.ContinueWhenAll<SortingTaskResult>(runningTasks, (antecedents) =>
            {
                foreach( var x in antecedents)
                {
                    // Result does not block here because every antecedent has completed, but a
                    // faulted task would rethrow its error wrapped in an AggregateException.
                    Console.WriteLine(x.Result.ToString());
                }
            });


            // Pressing Enter before the sorts finish ends the program before any result prints.
            Console.ReadLine();
        }
    }
}
