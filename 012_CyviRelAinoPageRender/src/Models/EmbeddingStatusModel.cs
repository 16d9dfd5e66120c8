/*
 * Holds the embedding queue size and oldest item time, and turns both into display text with
 * placeholders when either is unknown.
 */
using System;

namespace CyviRel.Aino.PageRender.Models
{
	public class EmbeddingStatusModel
	{
		public long? ItemsInEmbedding { get; set; }

		public DateTimeOffset? OldestItemTimeStamp { get; set; }

		public string EmbeddingStatusText
		{
			get
			{
				if (ItemsInEmbedding == null)
					return "Unknown";
				else if (ItemsInEmbedding == 0)
					return "Embedding queue is empty.";
				else
					return $"{ItemsInEmbedding} items are awaiting processing.";
			}
		}

		public string TimeStamp
		{
			get
			{
				if(OldestItemTimeStamp == null)
					return "-";
				else
					return OldestItemTimeStamp.Value.ToLocalTime().ToString();
			}
		}
	}
}
