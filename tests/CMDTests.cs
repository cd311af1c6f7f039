/*
 * Runs shell lines through classCMD and checks each one by polling for the file it writes into the
 * test's working directory.
 */
using System.IO;
using System.Threading;
using chineserhyme;
using Xunit;

namespace tests
{
    public class CMDTests : RhymeDbTest
    {
        /// <summary>
        /// Tries up to 100 times with 100 ms pauses, about ten seconds, because the command can
        /// finish after the call returns.
        /// </summary>
        static bool Appears(string fileName)
        {
            for (int i = 0; i < 100 && !File.Exists(fileName); i++)
                Thread.Sleep(100);
            return File.Exists(fileName);
        }

        [Fact]
        public void RunCmdRunsTheLine()
        {
            new classCMD().RunCmd("echo cmd > cmd.txt");

            Assert.True(Appears(Path.Combine(workDirectory, "cmd.txt")));
        }

        [Fact]
        public void RunProgramHandsTheLineToTheProgram()
        {
            new classCMD().RunProgram("sh", "echo sh > sh.txt");

            Assert.True(Appears(Path.Combine(workDirectory, "sh.txt")));
        }
    }
}
