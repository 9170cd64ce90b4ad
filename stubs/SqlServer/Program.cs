// A stand-in for Microsoft SQL Server, for tests and the example only.
// It speaks the part of TDS 7.4 that System.Data.SqlClient uses on 127.0.0.1 and keeps
// every database as one SQLite file in the data folder.
//
// Usage: dotnet run --project stubs/SqlServer -- <port> <datafolder>
// Port 0 takes a free port. The port it listens on is the first line of its output.
using System.Net;
using System.Net.Sockets;

namespace SqlServerStandIn;

static class Program
{
    static int Main(string[] args)
    {
        if (args.Length != 2 || !int.TryParse(args[0], out int port))
        {
            Console.Error.WriteLine("usage: SqlServer <port> <datafolder>");
            return 2;
        }
        string dataFolder = Path.GetFullPath(args[1]);
        Directory.CreateDirectory(dataFolder);

        var listener = new TcpListener(IPAddress.Loopback, port);
        listener.Start();
        Console.Out.WriteLine(((IPEndPoint)listener.LocalEndpoint).Port);
        Console.Out.Flush();

        int nextSpid = 50;
        while (true)
        {
            TcpClient client = listener.AcceptTcpClient();
            client.NoDelay = true;
            var session = new Session(client, dataFolder, (ushort)Interlocked.Increment(ref nextSpid));
            new Thread(session.Run) { IsBackground = true }.Start();
        }
    }
}
