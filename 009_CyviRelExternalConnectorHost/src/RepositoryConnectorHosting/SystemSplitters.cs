using System;
using System.Collections.Generic;
using System.Linq;
using CyviRel.Common.Types;

namespace CyviRel.ExternalConnectorHost.RepositoryConnectorHosting
{
	/// <summary>
	/// Splits the items of a request by the connection ("system") that serves them, and puts each connection's results
	/// back in the places of its items, so that the results come in the order of the request.
	/// </summary>
	internal abstract class SystemSplitter<TId, TResult>
		where TId : class
	{
		private readonly Func<TId, string> getConnectionId;
		private readonly Dictionary<string, List<int>> positions = new Dictionary<string, List<int>>();
		private readonly List<TId> targets = new List<TId>();
		private readonly HashSet<int> filled = new HashSet<int>();

		protected SystemSplitter(Func<TId, string> getConnectionId)
		{
			this.getConnectionId = getConnectionId;
		}

		/// <summary>The items of each connection, in the order of the request.</summary>
		public Dictionary<string, List<TId>> TargetIdentities { get; } = new Dictionary<string, List<TId>>();

		/// <summary>The results: in the order of the request, or in the order they were appended (unordered results).</summary>
		public List<TResult> ResultObjects { get; } = new List<TResult>();

		public void SetTargets(List<TId> targets)
		{
			this.targets.AddRange(targets);
			for (var i = 0; i < targets.Count; i++)
			{
				var connectionId = this.getConnectionId(targets[i]) ?? "";
				if (!this.TargetIdentities.TryGetValue(connectionId, out var items))
				{
					this.TargetIdentities[connectionId] = items = new List<TId>();
					this.positions[connectionId] = new List<int>();
				}
				items.Add(targets[i]);
				this.positions[connectionId].Add(i);
				this.ResultObjects.Add(default(TResult));
			}
		}

		/// <summary>The connection's results, one for each of its items in their order.</summary>
		public void MergeToResults(string connectionId, List<Tuple<TId, TResult>> results)
		{
			var places = this.positions[connectionId];
			for (var i = 0; i < results.Count && i < places.Count; i++)
				this.Fill(places[i], results[i].Item2);
		}

		/// <summary>The result of one item of the connection.</summary>
		public void MergeToResults(string connectionId, TId item, TResult result)
		{
			var place = this.positions[connectionId].First(p => ReferenceEquals(this.targets[p], item) && !this.filled.Contains(p));
			this.Fill(place, result);
		}

		/// <summary>Results of several connections, each for the item it names.</summary>
		public void MergeToResults(List<Tuple<TId, TResult>> results)
		{
			foreach (var result in results)
			{
				var place = Enumerable.Range(0, this.targets.Count).First(p => ReferenceEquals(this.targets[p], result.Item1) && !this.filled.Contains(p));
				this.Fill(place, result.Item2);
			}
		}

		/// <summary>Results that follow no item (the caller has cleared <see cref="ResultObjects"/>).</summary>
		public void AppendToUnorderedResults(string connectionId, List<TResult> results) => this.ResultObjects.AddRange(results);

		private void Fill(int place, TResult result)
		{
			this.ResultObjects[place] = result;
			this.filled.Add(place);
		}
	}

	/// <summary>Splits objects by their connection.</summary>
	internal class SystemObjectSplitter<TId, TResult> : SystemSplitter<TId, TResult>
		where TId : ObjID
	{
		public SystemObjectSplitter(ObjectTracker objectTracker) : base(id => id.RepositoryConnectionId)
		{
		}
	}

	/// <summary>Splits file versions by the connection of their objects.</summary>
	internal class SystemObjectFileSplitter<TResult> : SystemSplitter<ObjFileVer, TResult>
	{
		public SystemObjectFileSplitter() : base(id => id.ObjId.RepositoryConnectionId)
		{
		}
	}

	/// <summary>Splits folders by their connection.</summary>
	internal class SystemFolderSplitter<TResult> : SystemSplitter<ExternalRepositoryID, TResult>
	{
		public SystemFolderSplitter() : base(id => id.RepositoryConnectionId)
		{
		}
	}
}
