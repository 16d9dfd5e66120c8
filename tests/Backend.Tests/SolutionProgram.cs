using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Http;
using System.Net.Sockets;
using System.Threading.Tasks;

namespace Backend.Tests
{
	/// <summary>
	/// A program of the solution, started from its build output as its own process, with a free port of 127.0.0.1 to
	/// listen on; it is stopped on dispose.
	/// </summary>
	public sealed class SolutionProgram : IDisposable
	{
		private readonly Process process;

		public int Port { get; } = FreePort();

		public static int FreePort()
		{
			var probe = new TcpListener(IPAddress.Loopback, 0);
			probe.Start();
			int port = ((IPEndPoint)probe.LocalEndpoint).Port;
			probe.Stop();
			return port;
		}

		/// <summary>Starts the program <paramref name="name"/> built in the part folder, with the arguments made from the port.</summary>
		public SolutionProgram(string partFolder, string name, Func<int, string> arguments)
		{
			var directory = AppContext.BaseDirectory.TrimEnd(Path.DirectorySeparatorChar);
			var configuration = Path.GetFileName(Path.GetDirectoryName(directory));
			var root = directory;
			while (!File.Exists(Path.Combine(root, "Backend.sln")))
				root = Path.GetDirectoryName(root);
			process = Process.Start(new ProcessStartInfo(Path.Combine(root, partFolder, "bin", configuration, "net10.0", name), arguments(Port))
			{ RedirectStandardOutput = true, RedirectStandardError = true });
			process.OutputDataReceived += (s, e) => { };
			process.ErrorDataReceived += (s, e) => { };
			process.BeginOutputReadLine();
			process.BeginErrorReadLine();
		}

		/// <summary>Waits until the probe gets an answer from the program (up to 20 seconds).</summary>
		public async Task WaitUntilAnswering(Func<Task> probe)
		{
			for (var tries = 0; ; tries++)
			{
				try
				{
					await probe();
					return;
				}
				catch (HttpRequestException) when (tries < 100 && !process.HasExited)
				{
					await Task.Delay(200);
				}
			}
		}

		public void Dispose()
		{
			if (!process.HasExited)
			{
				process.Kill();
				process.WaitForExit();
			}
		}
	}
}
