using CyviRel.ServerBackends.Llm.Client.Extract;
using System.Threading;
using System.Threading.Tasks;

namespace CyviRel.ServerBackends.Llm.Client
{
    /// <summary>
    /// The cloud LLM service: metadata extraction from an object's files, and the index of the vault's value-list
    /// items that lookup suggestions are chosen from.
    /// </summary>
    public interface ILlmService
    {
        /// <summary>
        /// Suggests values for the described properties from the request's files.
        /// </summary>
        Task<ExtractResponse> ExtractAsync(ExtractRequest request, CancellationToken cancellationToken);

        /// <summary>
        /// Opens an operation that replaces the vault's value-list index; returns its ID.
        /// </summary>
        Task<string> StartValueListIndexOperationAsync(CancellationToken cancellationToken);

        /// <summary>
        /// Sends a batch of items of an open operation, or completes it (<see cref="ValueListIndexRequest.OperationComplete"/>).
        /// </summary>
        Task ValueListIndexAsync(ValueListIndexRequest request, CancellationToken cancellationToken);
    }
}
