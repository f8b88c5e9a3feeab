using System;
using System.Configuration;
using System.Data.SqlClient;
using System.Diagnostics;
using System.IO;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace PopFormDemo.Tests
{
    /// <summary>
    /// Starts the built service and the SQL Server stand-in the way the README's start command does,
    /// each from its own output folder in this build's configuration.
    /// </summary>
    static class Hosts
    {
        static readonly DirectoryInfo Output = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory);
        static readonly string Root = Path.Combine(Output.FullName, "../../../../..");
        static readonly string Configuration = Output.Parent.Name;
        static readonly string ServiceExe = Path.Combine(Root, "001_DaoWcf/bin", Configuration, "net48/DaoWcf.exe");

        public static Process StartService()
        {
            return Start("mono", "\"" + ServiceExe + "\"");
        }

        /// <summary>Listens at the port of the service's "NorthWindDb" connection string.</summary>
        public static Process StartDatabase()
        {
            string connection = ConfigurationManager.OpenExeConfiguration(ServiceExe).ConnectionStrings.ConnectionStrings["NorthWindDb"].ConnectionString;
            string port = new SqlConnectionStringBuilder(connection).DataSource.Split(',')[1];
            return Start("dotnet", string.Format("\"{0}\" {1} \"{2}\"",
                Path.Combine(Root, "stubs/SqlServer/bin", Configuration, "net10.0/SqlServer.dll"), port, Path.Combine(Root, "001_DaoWcf/Northwind.sql")));
        }

        /// <summary>Returns once the program has printed its first line, which it does when it is listening.</summary>
        static Process Start(string fileName, string arguments)
        {
            Process process = Process.Start(new ProcessStartInfo(fileName, arguments) { UseShellExecute = false, RedirectStandardOutput = true });
            Assert.NotNull(process.StandardOutput.ReadLine());
            return process;
        }

        public static void Stop(Process process)
        {
            process.Kill();
            process.WaitForExit();
        }
    }

    public sealed class RunningService : IDisposable
    {
        readonly Process database = Hosts.StartDatabase();
        readonly Process service = Hosts.StartService();

        public void Dispose()
        {
            Hosts.Stop(service);
            Hosts.Stop(database);
        }
    }
}
