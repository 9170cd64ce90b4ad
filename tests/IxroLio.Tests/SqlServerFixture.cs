using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using IxroLio;
using Xunit;

namespace IxroLio.Tests
{
    /// <summary>
    /// Starts the SQL Server stand-in (stubs/SqlServer) on a free port with a fresh data folder,
    /// and stops it when the tests are done.
    /// </summary>
    public sealed class SqlServerFixture : IDisposable
    {
        private readonly Process m_Process;
        public int Port { get; }
        public string Address => "127.0.0.1," + Port;
        public string TempDir { get; }

        public SqlServerFixture()
        {
            TempDir = Path.Combine(Path.GetTempPath(), "IxroLioTests_" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(TempDir);
            string Root = AppDomain.CurrentDomain.BaseDirectory;
            while (!Directory.Exists(Path.Combine(Root, "stubs", "SqlServer")))
                Root = Path.GetDirectoryName(Root.TrimEnd(Path.DirectorySeparatorChar));
            string Dll = Directory.GetFiles(Path.Combine(Root, "stubs", "SqlServer", "bin"), "SqlServer.dll", SearchOption.AllDirectories)
                .OrderByDescending(File.GetLastWriteTimeUtc).First();
            var Info = new ProcessStartInfo("dotnet", string.Format("\"{0}\" 0 \"{1}\"", Dll, Path.Combine(TempDir, "data")))
            {
                UseShellExecute = false,
                RedirectStandardOutput = true,
            };
            m_Process = Process.Start(Info);
            Port = int.Parse(m_Process.StandardOutput.ReadLine().Trim());
        }

        /// <summary>An API of the eAutoDebugSystem kind pointed at the stand-in, not yet connected.</summary>
        public IxroLio_API NewApi(string DataBaseName)
        {
            var Api = new IxroLio_API((int)Enum_AlgorithmItem_DataSource.eAutoDebugSystem);
            Api.SetDataBaseParam(Address, DataBaseName, "sa", "sa");
            return Api;
        }

        /// <summary>A connected API with the bookkeeping tables set up, in a database of its own.</summary>
        public IxroLio_API Ready(string DataBaseName)
        {
            IxroLio_API Api = NewApi(DataBaseName);
            Assert.True(Api.Connect(), Api.GetLastError());
            Assert.True(Api.InitServer_Old(), Api.GetLastError());
            return Api;
        }

        public void Dispose()
        {
            try { m_Process.Kill(); m_Process.WaitForExit(); } catch (InvalidOperationException) { }
            try { Directory.Delete(TempDir, true); } catch (IOException) { }
        }
    }

    [CollectionDefinition("SqlServer")]
    public class SqlServerCollection : ICollectionFixture<SqlServerFixture>
    {
    }
}
