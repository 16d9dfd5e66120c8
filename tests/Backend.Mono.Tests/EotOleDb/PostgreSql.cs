using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;

namespace Backend.Mono.Tests.EotOleDb
{
	/// <summary>
	/// A PostgreSQL cluster of Debian's packages in a temporary folder, on 127.0.0.1 and a free port, with the
	/// database "eotdb" of the user "eot" (trust authentication); stopped and removed on disposal. PostgreSQL refuses
	/// to run as root, so as root (CI) it runs as the "postgres" user.
	/// </summary>
	public sealed class PostgreSql : IDisposable
	{
		private readonly string root = Path.Combine(Path.GetTempPath(), "PostgreSql-" + Guid.NewGuid().ToString("N"));
		private readonly string bin = Directory.GetDirectories("/usr/lib/postgresql").OrderBy(d => int.Parse(Path.GetFileName(d))).Last() + "/bin";
		private readonly bool asRoot = Environment.UserName == "root";

		public PostgreSql()
		{
			var listener = new TcpListener(IPAddress.Loopback, 0);
			listener.Start();
			Port = ((IPEndPoint)listener.LocalEndpoint).Port;
			listener.Stop();
			Directory.CreateDirectory(root);
			if (asRoot)
				Run("chown", $"postgres {root}", false);
			Run(bin + "/initdb", $"-D {root}/data -U eot --auth=trust -E UTF8", asRoot);
			Run(bin + "/pg_ctl", $"-D {root}/data -o \"-p {Port} -h 127.0.0.1 -k {root}\" -l {root}/log -w start", asRoot);
			Sql("CREATE DATABASE eotdb", "postgres");
		}

		public int Port { get; }

		/// <summary>Runs the SQL in the database; answers its rows, one a line, the columns separated by '|'.</summary>
		public string Sql(string sql, string database = "eotdb") =>
			Run(bin + "/psql", $"-h 127.0.0.1 -p {Port} -U eot -d {database} -v ON_ERROR_STOP=1 -At -c \"{sql.Replace("\"", "\\\"")}\"", false).Trim();

		public void Dispose()
		{
			Run(bin + "/pg_ctl", $"-D {root}/data -m fast -w stop", asRoot);
			Directory.Delete(root, true);
		}

		private static string Run(string program, string arguments, bool asPostgres)
		{
			var start = asPostgres
				? new ProcessStartInfo("runuser", $"-u postgres -- {program} {arguments}")
				: new ProcessStartInfo(program, arguments);
			start.UseShellExecute = false;
			start.RedirectStandardOutput = true;
			start.RedirectStandardError = true;
			using (var process = Process.Start(start))
			{
				var output = process.StandardOutput.ReadToEndAsync();
				var error = process.StandardError.ReadToEnd();
				process.WaitForExit();
				if (process.ExitCode != 0)
					throw new InvalidOperationException($"{program} {arguments} failed: {error}");
				return output.Result;
			}
		}
	}
}
