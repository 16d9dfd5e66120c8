// Stand-in for the cloud metadata-queue API (see README): its program. It serves 007's routes on 127.0.0.1 until
// standard input ends or reads "quit".
using System;
using System.Linq;

namespace AinoMetadataQueueApi
{
	public static class Program
	{
		/// <summary>--port=N, --apikey=key (repeatable), --quota=jobs per billing period, --delay=seconds a job takes.</summary>
		public static int Main(string[] args)
		{
			string Arg(string name) => args.FirstOrDefault(a => a.StartsWith("--" + name + "="))?.Substring(name.Length + 3);
			var keys = args.Where(a => a.StartsWith("--apikey=")).Select(a => a.Substring(9)).ToList();
			if (Arg("port") == null || keys.Count == 0)
			{
				Console.Error.WriteLine("Usage: AinoMetadataQueueApi.exe --port=<port> --apikey=<key> [--quota=<jobs>] [--delay=<seconds>]");
				return 2;
			}
			using (var server = new QueueApiServer(int.Parse(Arg("port")), keys, long.Parse(Arg("quota") ?? "1000"), TimeSpan.FromSeconds(double.Parse(Arg("delay") ?? "1"))))
			{
				server.Start();
				Console.WriteLine("listening on " + server.Endpoint);
				string line;
				while ((line = Console.ReadLine()) != null && line.Trim() != "quit")
				{
				}
			}
			return 0;
		}
	}
}
