// Stand-in for the cloud LLM service (see README): runs LlmCloudServer until standard input closes or reads "quit".
using System;
using System.Linq;

namespace LlmCloudService
{
	public static class Program
	{
		public static void Main(string[] args)
		{
			string Option(string name, string fallback) =>
				args.Where(a => a.StartsWith("--" + name + "=")).Select(a => a.Substring(name.Length + 3)).LastOrDefault() ?? fallback;
			using (var server = new LlmCloudServer(int.Parse(Option("port", "7795")), Option("apikey", "key")))
			{
				server.Start();
				Console.WriteLine($"Listening on {server.Endpoint}");
				string line;
				while ((line = Console.ReadLine()) != null && line.Trim() != "quit")
				{
				}
			}
		}
	}
}
