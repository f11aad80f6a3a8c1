/*
 * Checks two console programs by running each in a throwaway current directory and asserting on
 * what they print. RunInTemporaryDirectory swaps in the new directory and a StringWriter for
 * Console.Out, runs the action with the directory path, then restores both and deletes the
 * directory before returning the captured text.
 */
using System;
using System.IO;

using Ionic.Zip;
using Xunit;

namespace Ionic.ZipTests
{
    /// <summary>
    /// Runs each check in a fresh directory made the current one, with Console.Out captured.
    /// Both tests stand in this one class so that xunit never runs them side by side.
    /// </summary>
    public class ZipTestsTests
    {
        [Fact]
        public void ZeroEntriesSavesAndReadsBackAnEmptyArchive()
        {
            string output = RunInTemporaryDirectory(dir => new ZeroEntries().Run());

            Assert.Contains("found 0 entries", output);
            Assert.Contains("RequiresZip64: 'not set'", output);
        }

        [Fact]
        public void ZeroEntriesThatThrowExceptionReplacesAStaleArchiveAndEndsWithNoEntries()
        {
            string output = RunInTemporaryDirectory(dir =>
            {
                // Puts a text file and a one-entry archive at these names before the program runs,
                // so the run starts with both already present.
                File.WriteAllText(Path.Combine(dir, "testing.txt"), "some text");
                using (ZipFile stale = new ZipFile())
                {
                    stale.AddEntry("stale.txt", "left over from an earlier run");
                    stale.Save(Path.Combine(dir, "testing_zipFile.zip"));
                }

                new ZeroEntriesThatThrowException().Run();
            });

            // TrimEnd drops the trailing newline so Split yields no empty last element, and the
            // last printed line must be "0".
            string[] lines = output.TrimEnd().Split(Environment.NewLine);
            Assert.Equal("0", lines[lines.Length - 1]);
        }

        private static string RunInTemporaryDirectory(Action<string> run)
        {
            string dir = Directory.CreateTempSubdirectory().FullName;
            string previousDirectory = Directory.GetCurrentDirectory();
            TextWriter previousOut = Console.Out;
            StringWriter output = new StringWriter();
            try
            {
                Directory.SetCurrentDirectory(dir);
                Console.SetOut(output);
                run(dir);
            }
            finally
            {
                Console.SetOut(previousOut);
                Directory.SetCurrentDirectory(previousDirectory);
                // The previous directory is restored first, so the temporary one is no longer
                // current when it and everything the run left in it are deleted.
                Directory.Delete(dir, true);
            }
            // If run throws, the exception propagates after cleanup and no captured text is
            // returned.
            return output.ToString();
        }
    }
}
