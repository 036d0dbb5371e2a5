/*
 * Runs PrintDiveLog.Program.Main in-process with the console captured. It checks the printout for
 * the shipped sample log, and the exit codes and messages on bad input.
 */
using System;
using System.IO;
using Xunit;

namespace DiveLogParser.Tests
{
    public class ExampleTests
    {
        /// <summary>
        /// Swaps Console.Out and Console.Error for StringWriters and restores them in finally, so
        /// an exception from Main cannot leave later tests writing into these buffers.
        /// </summary>
        private static (int ExitCode, string Output, string Error) Run(params string[] args)
        {
            StringWriter output = new StringWriter();
            StringWriter error = new StringWriter();
            TextWriter oldOutput = Console.Out;
            TextWriter oldError = Console.Error;
            Console.SetOut(output);
            Console.SetError(error);
            try
            {
                // Tuple elements evaluate left to right, so the writers are read only after Main
                // has returned and written everything.
                return (PrintDiveLog.Program.Main(args), output.ToString(), error.ToString());
            }
            finally
            {
                Console.SetOut(oldOutput);
                Console.SetError(oldError);
            }
        }

        [Fact]
        public void PrintsWhatTheChosenParserReadFromTheShippedSample()
        {
            // sample.log has to sit beside the test assembly, since the path is built from
            // AppContext.BaseDirectory.
            string sample = Path.Combine(AppContext.BaseDirectory, "sample.log");

            (int exitCode, string output, _) = Run(sample);

            Assert.Equal(0, exitCode);
            Assert.Contains("parser: PetrelNativeLogV17Parser", output);
            Assert.Contains("header: dive number 42, timestamp 1705030336, log version 17, sample rate 10000 ms", output);
            Assert.Contains("footer: max depth 12.5, dive time 30 s", output);
            Assert.Contains("final record: serial number 00ABCDEF, product 5, log version 17", output);
            Assert.Contains("samples: 3", output);
            Assert.Contains("time 10000, depth 12.5, water temperature 21", output);
        }

        [Fact]
        public void MissingArgumentOrUnreadableFilePrintsOneLineToStderrAndFails()
        {
            (int noArgumentExit, string noArgumentOutput, string usage) = Run();
            (int missingFileExit, _, string error) = Run("no-such-file.log");

            Assert.NotEqual(0, noArgumentExit);
            Assert.Equal("", noArgumentOutput);
            Assert.StartsWith("usage:", usage);
            Assert.NotEqual(0, missingFileExit);
            // Trim drops the trailing newline first, so exactly one non-empty line must have been
            // printed.
            Assert.Single(error.Trim().Split('\n'));
        }
    }
}
