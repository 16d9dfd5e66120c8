/*
 * Keeps an instance's run state and the progress of its scenario and evaluation runs, and saves
 * parts of it to the vault's shared named-value storage through NvsStorage. CommonInstanceState
 * reads and writes its run state under the namespace prefix plus the instance ID. Each
 * ScenarioState adds its own type name to that namespace, so the scenario and the evaluation of
 * one instance store their target progress apart. TargetStates loads its map once when it is built
 * and writes the whole map back only when UpdateServerWithLocalEntries or Clear runs. The object
 * counts, errors and run lists are kept only in memory.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using CyviRel.BatchProcessor.Models;
using CyviRelAPI;
using Newtonsoft.Json;

namespace CyviRel.BatchProcessor.Components.State
{
	/// <summary>The progress of the search of one target (the vault or a repository).</summary>
	public class TargetState
	{
		public string Name { get; set; }
		public DateTime ManagedRetrievalStartTime { get; set; }
		public DateTime ManagedRetrievalCompletionTime { get; set; }
		public DateTime LastModifiedRetrievalStartTime { get; set; }
		public DateTime LastModifiedRetrievalCompletionTime { get; set; }
	}

	/// <summary>The targets of a run, kept in the vault's named-value storage.</summary>
	public class TargetStates
	{
		private readonly Vault vault;
		private readonly string nameSpace;
		private ConcurrentDictionary<string, TargetState> local = new ConcurrentDictionary<string, TargetState>();

		public TargetStates(Vault vault, string nameSpace)
		{
			this.vault = vault;
			this.nameSpace = nameSpace;
			// A null vault gives an empty map that is never stored. Stored JSON that deserializes
			// to null also leaves the empty map.
			var stored = vault == null ? null : NvsStorage.Get(vault, nameSpace, "TargetStates");
			if (!string.IsNullOrEmpty(stored))
				local = JsonConvert.DeserializeObject<ConcurrentDictionary<string, TargetState>>(stored) ?? local;
		}

		/// <summary>The target's state, made on first use.</summary>
		public TargetState GetTarget(string name) => local.GetOrAdd(name, n => new TargetState { Name = n });

		/// <summary>When the last of the targets' searches completed; MinValue while one runs or none ran.</summary>
		public DateTime ManagedRetrievalCompletionTime =>
			local.Count == 0 || local.Values.Any(t => t.ManagedRetrievalCompletionTime == DateTime.MinValue)
				? DateTime.MinValue
				: local.Values.Max(t => t.ManagedRetrievalCompletionTime);

		/// <summary>
		/// This writes the whole map as JSON. Targets added or changed through GetTarget stay in
		/// memory until it runs.
		/// </summary>
		public void UpdateServerWithLocalEntries()
		{
			if (vault != null)
				NvsStorage.Set(vault, nameSpace, "TargetStates", JsonConvert.SerializeObject(local));
		}

		public void Clear()
		{
			// A new map replaces the old one, so TargetState objects handed out before the clear
			// are no longer part of what gets stored.
			local = new ConcurrentDictionary<string, TargetState>();
			UpdateServerWithLocalEntries();
		}
	}

	/// <summary>A run over the target objects (a scenario; an evaluation is one that changes nothing).</summary>
	public class ScenarioState
	{
		private readonly object lockObject = new object();

		public ScenarioState(Vault vault, string instanceId)
		{
			Vault = vault;
			// For instance ID "abc" this gives "CyviRel.BatchProcessor.abc.ScenarioState", or
			// "CyviRel.BatchProcessor.abc.EvaluationState" for the derived type. Both sit one
			// level below the instance's own namespace.
			Namespace = $"{InstanceNamespacePrefix}{instanceId}.{GetType().Name}";
			TargetStates = new TargetStates(vault, Namespace);
		}

		public const string InstanceNamespacePrefix = "CyviRel.BatchProcessor.";

		public Vault Vault { get; }
		public string Namespace { get; }
		public DateTime StartTime { get; set; }
		public DateTime CompletionTime { get; set; }
		public bool HasRun { get; set; }
		/// <summary>Objects the run took.</summary>
		public int Count => analyzedObjects.Count;
		/// <summary>Objects the run's search took (after its filters).</summary>
		public int FilteredObjectCount => Count;
		/// <summary>
		/// Keys are type-ID strings, so a reference added twice counts once. A value is true for an
		/// unmanaged object, so ManagedCount plus UnmanagedCount equals Count.
		/// </summary>
		public int ManagedCount => analyzedObjects.Count(o => !o.Value);
		public int UnmanagedCount => analyzedObjects.Count(o => o.Value);
		public DateTime ObjectAnalyzedLastTime { get; private set; }
		public int ObjectsMetadataChangedInCurrentBatch { get; set; }
		public int IntelligenceServicesPropertiesAdded { get; set; }
		public ConcurrentDictionary<string, string> Errors { get; } = new ConcurrentDictionary<string, string>();
		public TargetStates TargetStates { get; }
		/// <summary>
		/// Take two targets that completed at t1 and t2, with t2 later: this gives t2. While either
		/// still holds MinValue, or when there are no targets, it gives MinValue.
		/// </summary>
		public DateTime ManagedRetrievalCompletionTime => TargetStates.ManagedRetrievalCompletionTime;
		public DateTime ManagedCompletionTime => ManagedRetrievalCompletionTime;
		public List<DateTime> LastRuns { get; } = new List<DateTime>();
		public List<DateTime> WatchDogs { get; } = new List<DateTime>();
		public bool ContainsWatchdogEntry => WatchDogs.Count > 0;

		// Object (type-ID): whether it is an unmanaged (external repository) object.
		private readonly ConcurrentDictionary<string, bool> analyzedObjects = new ConcurrentDictionary<string, bool>();

		public void AddMultipleObjects(IEnumerable<ObjectReference> objects)
		{
			foreach (var reference in objects)
				analyzedObjects[reference.ToString()] = !reference.ObjID.IsManaged();
			ObjectAnalyzedLastTime = DateTime.UtcNow;
		}

		/// <summary>
		/// Errors are keyed like the analyzed objects, so a second error for one object replaces
		/// the first message.
		/// </summary>
		public void AddError(ObjID objId, Exception e) => Errors[new ObjectReference(objId).ToString()] = e.Message;

		public void TrimLastRuns(int count)
		{
			// Keeps the first count entries. With five runs and a count of 3, the entries at index
			// 3 and 4 are removed. count must not be negative.
			lock (lockObject)
				if (LastRuns.Count > count)
					LastRuns.RemoveRange(count, LastRuns.Count - count);
		}

		/// <summary>Forgets what the run found.</summary>
		public virtual void ClearScenario()
		{
			analyzedObjects.Clear();
			Errors.Clear();
			ObjectsMetadataChangedInCurrentBatch = 0;
			IntelligenceServicesPropertiesAdded = 0;
			// Clearing the target states also writes the empty map to the vault.
			TargetStates.Clear();
		}

		public virtual void Reset()
		{
			// Reset clears only the timing and the has-run flag. The analyzed objects and errors
			// stay until ClearScenario runs.
			StartTime = default;
			CompletionTime = DateTime.MinValue;
			HasRun = false;
		}
	}

	public class EvaluationState : ScenarioState
	{
		public EvaluationState(Vault vault, string instanceId) : base(vault, instanceId)
		{
		}
	}

	/// <summary>The state of an instance: its run state, its scenario and evaluation, this node's part.</summary>
	[Serializable]
	public class CommonInstanceState
	{
		public CommonInstanceState(Vault vault, string instanceId)
		{
			Vault = vault;
			InstanceId = instanceId;
			Namespace = ScenarioState.InstanceNamespacePrefix + instanceId;
			// The run state starts as Stopped and takes the stored value only when it parses as a
			// RunStateEnum. A missing or unknown value leaves it Stopped, and the dashboard helper
			// warns about the unknown case by reading this same key.
			if (vault != null && Enum.TryParse(NvsStorage.Get(vault, Namespace, nameof(RunState)), out RunStateEnum stored))
				RunState = stored;
		}

		public Vault Vault { get; }
		public string InstanceId { get; }
		public string Namespace { get; }
		public RunStateEnum RunState { get; set; } = RunStateEnum.Stopped;
		public bool IsMainNode { get; set; }
		public string ServerGuid { get; set; }
		public bool RunningOnThisNode { get; set; }
		public long TotalQueuedOperations { get; set; }
		/// <summary>Tasks of the instance's queue that wait or run, as last counted.</summary>
		public long TasksRemaining { get; set; }
		public bool JobComplete { get; set; }
		public bool IsInScheduledPause { get; set; }
		public int CurrentSegment { get; set; }
		public DateTime RestartTime { get; private set; }
		public Metrics Metrics { get; private set; }
		public ScenarioState ScenarioState { get; protected set; }
		public EvaluationState EvaluationState { get; protected set; }

		/// <summary>Called when the application (re)starts: what only this process knew is gone.</summary>
		public void RestartTriggered()
		{
			// RunState is left as it is, so a run saved as Running is still Running after a
			// restart. Only the in-process counters and the this-node flag are cleared.
			RestartTime = DateTime.UtcNow;
			RunningOnThisNode = false;
			TotalQueuedOperations = 0;
		}

		public void InitiateCollections()
		{
			Metrics = new Metrics();
		}

		public void SaveRunState()
		{
			if (Vault != null)
				NvsStorage.Set(Vault, Namespace, nameof(RunState), RunState.ToString());
		}

		public virtual void Reset()
		{
			RunState = RunStateEnum.Stopped;
			TotalQueuedOperations = 0;
			TasksRemaining = 0;
			JobComplete = false;
			CurrentSegment = 0;
			// The scenario and evaluation states may be unset because the constructor does not
			// create them. The null checks cover that case.
			ScenarioState?.Reset();
			EvaluationState?.Reset();
			// Saving here means the stored run state reads Stopped after a reset.
			SaveRunState();
		}
	}

	/// <summary>The instances' state in the vault's shared named-value storage.</summary>
	public static class NvsStorage
	{
		public static string Get(Vault vault, string nameSpace, string name)
		{
			// This reads the namespace's shared named values. The result is cast with as, so a
			// value that is not a string comes back as null, which the shown callers handle
			// through IsNullOrEmpty or a failed TryParse.
			var values = vault.NamedValueStorageOperations.GetNamedValues(MFNamedValueType.MFSharedNamedValue, nameSpace);
			return values[name] as string;
		}

		public static void Set(Vault vault, string nameSpace, string name, string value)
		{
			// Each call writes a single name, in a new NamedValues set, for the namespace.
			var values = new NamedValues();
			values[name] = value;
			vault.NamedValueStorageOperations.SetNamedValues(MFNamedValueType.MFSharedNamedValue, nameSpace, values);
		}
	}
}
