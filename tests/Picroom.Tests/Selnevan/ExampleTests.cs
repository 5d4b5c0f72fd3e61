/*
 * Runs the built example program under mono with the SELNEVAN_MYSQL connection string as its
 * argument. It checks that the program exits with 0 and prints the expected result lines.
 */
using System;
using System.Diagnostics;
using System.IO;
using Xunit;

namespace Picroom.Tests.Selnevan
{
    public class ExampleTests
    {
        [Fact]
        public void ExampleRunsAsTheReadmeSays()
        {
            // Five levels up from the test output directory, to the example's Debug net48 build.
            string exe = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../../../examples/SelnevanExample/bin/Debug/net48/SelnevanExample.exe");
            ProcessStartInfo start = new ProcessStartInfo("mono", "\"" + exe + "\" \"" + Environment.GetEnvironmentVariable("SELNEVAN_MYSQL") + "\"")
            {
                UseShellExecute = false,
                RedirectStandardOutput = true
            };
            string output;
            using (Process example = Process.Start(start))
            {
                // Output is read to the end before waiting, so a full pipe cannot stall the child
                // while the test waits for it to exit.
                output = example.StandardOutput.ReadToEnd();
                example.WaitForExit();
                Assert.Equal(0, example.ExitCode);
            }
            Assert.Contains("MakeThumb(200, 200) of 400x300 -> 200x150", output);
            Assert.Contains("ToHashString(Picroom) = 815AD288FA5D00CE0E7CD8BDAEA1B316", output);
            // These counts match DataTests: 1 for the insert, 2 for the replace and 4 for the
            // batch.
            Assert.Contains("MySQL Replace id 1 old.jpg: 1", output);
            Assert.Contains("MySQL Replace id 1 new.jpg: 2", output);
            Assert.Contains("BatchReplace 3 rows: 4", output);
        }
    }
}
