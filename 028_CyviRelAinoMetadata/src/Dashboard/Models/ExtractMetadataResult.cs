using Newtonsoft.Json;
using System;
using System.Collections.Generic;

namespace CyviRel.AinoMetadata.Dashboard.Models
{
	/// <summary>
	/// Request history entry.
	/// </summary>
	public class ExtractMetadataResult
	{
		/// <summary>
		/// Unique ID of the request history item.
		/// </summary>
		/// <remarks>Not exposed in the UI.</remarks>
		[JsonProperty]
		public string Id { get; private set; }

		/// <summary>
		/// Timestamp of the request.
		/// </summary>
		[JsonProperty]
		public DateTime Timestamp { get; private set; }

		/// <summary>
		/// User's M-Files ExternalUserID.
		/// </summary>
		[JsonProperty]
		public int UserId { get; internal set; }

		/// <summary>
		/// Aino Metadata request ID.
		/// </summary>
		[JsonProperty]
		public string RequestId { get; internal set; }

		/// <summary>
		/// Hashed property configuration that was sent in the request. The hashes represent the underlying
		/// property configuration.
		/// </summary>
		/// <remarks>Not exposed in the UI.</remarks>
		[JsonProperty]
		public IList<string> RequestedPropertyHashes { get; internal set; }

		/// <summary>
		/// Hashed property configuration that contained a proposed value. The hashes represent the underlying
		/// property configuration.
		/// </summary>
		/// <remarks>Not exposed in the UI.</remarks>
		[JsonProperty]
		public IList<string> PredictedPropertyHashes { get; internal set; }

		/// <summary>
		/// Time of request in milliseconds.
		/// </summary>
		[JsonProperty]
		public long RequestTimeMillis { get; internal set; }

		/// <summary>
		/// Creates a new entry with a unique ID and the current time.
		/// </summary>
		internal ExtractMetadataResult()
		{
			// The Id is the dedupe key when merging histories across servers, so it must be unique
			// per entry. Deserialization restores both Id and Timestamp through the private
			// setters.
			this.Id = Guid.NewGuid().ToString();
			// Timestamps are in UTC, which lets entries from different servers be ordered
			// consistently.
			this.Timestamp = DateTime.UtcNow;
		}
	}
}
