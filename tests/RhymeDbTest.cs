using System;
using System.IO;
using chineserhyme;
using Xunit;

// The library works on chineseRhyme.db and data.db in the current directory.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace tests
{
    /// <summary>
    /// Runs each test in a fresh temporary working directory whose chineseRhyme.db has the schema.
    /// </summary>
    public abstract class RhymeDbTest : IDisposable
    {
        readonly string oldDirectory = Directory.GetCurrentDirectory();
        protected readonly string workDirectory = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());

        protected RhymeDbTest()
        {
            Directory.CreateDirectory(workDirectory);
            Directory.SetCurrentDirectory(workDirectory);
            new classExecSQLComm().execSqlCommand(File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "chineseRhyme.sql")));
        }

        public void Dispose()
        {
            Directory.SetCurrentDirectory(oldDirectory);
            Directory.Delete(workDirectory, true);
        }
    }
}
