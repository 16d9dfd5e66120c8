using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;

namespace CyviRel.BatchProcessor.Models
{
	/// <summary>What an instance is doing.</summary>
	public enum RunStateEnum
	{
		Stopped,
		Running,
		Paused,
		Evaluating,
		CalculatingEvaluation,
		/// <summary>The run stopped on an error.</summary>
		Error
	}

	/// <summary>A server node running the application, as the nodes tell each other by broadcast.</summary>
	public class NodeStatus
	{
		public DateTime OnlineSince { get; set; }
		public string ServerGuid { get; set; }
		public bool IsMainNode { get; set; }
		/// <summary>Instance ID: whether the instance's concurrent queue is registered on the node.</summary>
		public Dictionary<string, bool> InstanceQueueState { get; set; } = new Dictionary<string, bool>();
	}

	/// <summary>The duration of one timed call.</summary>
	public class Metric
	{
		public string Server { get; set; }
		public string MetricName { get; set; }
		public long ElapsedDuration { get; set; }
		public DateTime Timestamp { get; set; } = DateTime.UtcNow;

		/// <summary>The value below which the percentile of the values lie (nearest rank); 0 for none.</summary>
		public static long CalculatePercentile(List<long> values, int percentile)
		{
			if (values == null || values.Count == 0)
				return 0;
			var sorted = values.OrderBy(v => v).ToList();
			var rank = (int)Math.Ceiling(percentile / 100.0 * sorted.Count);
			return sorted[Math.Min(Math.Max(rank, 1), sorted.Count) - 1];
		}
	}

	/// <summary>The latest metrics of an instance.</summary>
	public class Metrics
	{
		/// <summary>How many metrics are kept.</summary>
		public const int Capacity = 500;

		public ConcurrentQueue<Metric> MetricsLocal { get; private set; } = new ConcurrentQueue<Metric>();

		public void AddMetric(Metric metric)
		{
			MetricsLocal.Enqueue(metric);
			while (MetricsLocal.Count > Capacity)
				MetricsLocal.TryDequeue(out _);
		}

		public void Clear() => MetricsLocal = new ConcurrentQueue<Metric>();
	}
}

namespace CyviRel.BatchProcessor.Models
{
	/// <summary>An object as the logs and states name it.</summary>
	public class ObjectReference
	{
		public ObjectReference(CyviRelAPI.ObjID objID)
		{
			ObjID = objID;
		}

		public CyviRelAPI.ObjID ObjID { get; }

		public override string ToString() => ObjID.IsManaged()
			? $"({ObjID.Type}-{ObjID.ID})"
			: $"({ObjID.Type}-{ObjID.ExternalRepositoryName}:{ObjID.ExternalRepositoryObjectID})";
	}

	public static class ObjIDExtensions
	{
		/// <summary>Whether the object is the vault's own (not an external repository's unmanaged object).</summary>
		public static bool IsManaged(this CyviRelAPI.ObjID objID) => string.IsNullOrEmpty(objID.ExternalRepositoryName) || objID.ID > 0;

		public static string ToJSON(this CyviRelAPI.ObjID objID) => Newtonsoft.Json.JsonConvert.SerializeObject(new { objID.Type, objID.ID, objID.ExternalRepositoryName, objID.ExternalRepositoryObjectID });
	}
}
