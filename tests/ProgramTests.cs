/*
 * End-to-end tests that launch each built sample program with dotnet, capture its first output
 * lines and check them. Run reads the expected number of lines before it sends Enter, then
 * requires the process to exit within ten seconds.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using Xunit;

namespace Proofs.Tests
{
    public class ProgramTests
    {
        /// <summary>
        /// The pattern is anchored at both ends, so a whole line must be one result, such as
        /// "Counting Sort: sorted 5000 values in 3 ms".
        /// </summary>
        private const string ResultLine = @"^(Bubble|Selection|Counting) Sort: sorted 5000 values in \d+ ms$";

        /// <summary>
        /// Starts a built program as its own process, reads its first lines, then gives it the Enter it waits for.
        /// </summary>
        private static List<string> Run(string program, int lineCount)
        {
            // The program's dll is looked up beside the test assembly's own output.
            ProcessStartInfo info = new ProcessStartInfo("dotnet", Path.Combine(AppContext.BaseDirectory, program + ".dll"))
            {
                RedirectStandardInput = true,
                RedirectStandardOutput = true
            };
            using (Process process = Process.Start(info))
            {
                List<string> lines = new List<string>();
                for (int i = 0; i < lineCount; ++i)
                {
                    // A line read after the output ends comes back as null.
                    lines.Add(process.StandardOutput.ReadLine());
                }
                process.StandardInput.WriteLine();
                Assert.True(process.WaitForExit(10000));
                return lines;
            }
        }

        [Fact]
        public void SimpleContinuationPrintsWhatTheTaskProduced()
        {
            List<string> lines = Run("SimpleContinuation", 20);

            Assert.Equal(Enumerable.Range(0, 20).Select(i => "Task produced " + i), lines);
        }

        [Fact]
        public void ContinueWhenAnyPrintsTheFirstSortToFinish()
        {
            List<string> lines = Run("ContinueWhenAny", 1);

            Assert.Matches(ResultLine, lines[0]);
        }

        [Fact]
        public void ContinueWhenAllPrintsEverySort()
        {
            List<string> lines = Run("ContinueWhenAll", 3);

            Assert.All(lines, line => Assert.Matches(ResultLine, line));
            // Completion order varies, so the first words are sorted before comparing; each sort
            // must appear exactly once.
            Assert.Equal(new[] { "Bubble", "Counting", "Selection" }, lines.Select(line => line.Split(' ')[0]).OrderBy(name => name));
        }
    }
}
