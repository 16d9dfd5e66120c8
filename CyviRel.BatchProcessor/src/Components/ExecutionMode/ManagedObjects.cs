using System;
using System.Collections.Generic;
using System.Linq;
using CyviRel.BatchProcessor.Components.Interfaces;
using CyviRel.BatchProcessor.Models;
using CyviRel.Extensibility.Applications;
using CyviRelAPI;

namespace CyviRel.BatchProcessor.Components.ExecutionMode
{
	/// <summary>How a search of the vault's (managed) objects goes.</summary>
	public class ManagedObjectsSearchParams
	{
		public bool IsEvaluation { get; set; }
		public bool StartFromBeginning { get; set; }
		public bool CheckDuplicates { get; set; }
		public bool SkipAddingAnalyzed { get; set; }
		public bool ProcessEmptyFiles { get; set; }
		public bool ProcessMdfs { get; set; }
		/// <summary>Only objects new or changed since the last search.</summary>
		public bool SearchLastModified { get; set; }
		/// <summary>The search looks back over an earlier window (it is not recorded as a run).</summary>
		public bool IsWatchdogRun { get; set; }
	}

	public static class ManagedObjectUtilities
	{
		public delegate List<ObjVer> ProcessObjectVersionsDelegate(List<ObjVer> objectVersions, IApplicationContext applicationContext,
			IInstanceModel instanceModel, bool isEvaluation, bool skipAddingAnalyzed, bool processEmptyFiles);

		public delegate void ScenarioObjectVersionsActionByAppDelegate(List<ObjVer> objVers, IOperationContext operationContext,
			IInstanceModel instanceModel, IBatchProcessorApplication application, bool isEvaluation);

		/// <summary>
		/// The vault's own objects of the found versions (external repositories' unmanaged objects are skipped; with
		/// <paramref name="processEmptyFiles"/> off, so are objects without files); the run's state records them
		/// unless <paramref name="skipAddingAnalyzed"/>.
		/// </summary>
		public static List<ObjVer> ProcessObjectVersions(List<ObjVer> objectVersions, IApplicationContext applicationContext,
			IInstanceModel instanceModel, bool isEvaluation, bool skipAddingAnalyzed, bool processEmptyFiles)
		{
			var taken = new List<ObjVer>();
			foreach (var objVer in objectVersions)
			{
				if (instanceModel.CancellationTokenSource.IsCancellationRequested)
					break;
				if (!objVer.ObjID.IsManaged())
				{
					instanceModel.Logger?.Debug($"Skipping the unmanaged object {new ObjectReference(objVer.ObjID)}.");
					continue;
				}
				if (!processEmptyFiles)
				{
					var version = applicationContext.PermanentVault.ObjectOperations.GetObjectVersionAndProperties(objVer).VersionData;
					if (version.Files.Count == 0)
					{
						instanceModel.Logger?.Debug($"Skipping {new ObjectReference(objVer.ObjID)}: it has no files.");
						continue;
					}
				}
				taken.Add(objVer);
			}
			if (!skipAddingAnalyzed && taken.Count > 0 && !instanceModel.CancellationTokenSource.IsCancellationRequested)
				(isEvaluation ? instanceModel.State.EvaluationState : instanceModel.State.ScenarioState)
					.AddMultipleObjects(taken.Select(o => new ObjectReference(o.ObjID)));
			return taken;
		}
	}
}
