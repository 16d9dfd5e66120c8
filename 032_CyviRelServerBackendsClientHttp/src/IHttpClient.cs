using System.Threading;
using System.Threading.Tasks;

namespace CyviRel.ServerBackends.Client.Http
{
	/// <summary>
	/// The HTTP client interface.
	/// </summary>
	public interface IHttpClient
	{
		/// <summary>
		/// Does the heartbeat of the service.
		/// </summary>
		/// <param name="cancellationToken">An optional cancellation token that can be used to cancel the asynchronous operation.</param>
		/// <returns>An awaitable (bool: whether the service is up, string: reason).</returns>
		Task<System.Tuple<bool, string>> HealthCheckAsync(CancellationToken cancellationToken);
	}
}
