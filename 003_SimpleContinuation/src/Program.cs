/*
 * Fills a list with 0 through 19 on a pool task, then a continuation prints each value, and
 * ReadLine keeps Main alive until that output appears.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace SimpleContinuation
{
    class Program
    {
        static void Main(string[] args)
        {
            // The 20 passed after the lambda arrives as stateObj, so the loop bound is 20 and the
            // list holds 0 to 19.
            Task<List<int>> task = Task.Factory.StartNew<List<int>>(
                (stateObj) =>
                {
                    List<int> result = new List<int>();
                    for(int i = 0; i < (int)stateObj; i++)
                    {
                        result.Add(i);
                    }

                    return result;
                },20);

            try
            {
                task.ContinueWith(
                    (ant) =>
                    {
                        // ant is the first task, already finished when the continuation starts, so
                        // Result hands back its list without blocking.
                        List<int> resultSet = ant.Result;
                        foreach (int result in resultSet)
                        {
                            Console.WriteLine("Task produced {0}", result);
                        }
                    });
            }
            catch(AggregateException ae)
            {
                foreach (Exception exp in ae.InnerExceptions)
                {
                    Console.WriteLine(string.Format("Caught exception '{0}'",exp.Message));
                }
            }

            Console.ReadLine();
        }
    }
}
