using System;
using System.Collections.Generic;
using System.Linq;
using CyviRel.BatchProcessor.Components.Interfaces;
using CyviRel.BatchProcessor.Configuration.Interfaces;
using CyviRel.BatchProcessor.Helpers;
using CyviRel.Extensibility.IntelligenceServices;
using CyviRel.VAF.Configuration.Logging;
using CyviRelAPI;

namespace CyviRel.BatchProcessor.Components
{
	/// <summary>What both actors hold: the instance, the application, the cached workflows, the suggestions' mapping and the scenario's filter.</summary>
	public abstract class ActorBase
	{
		protected readonly SuggestionMappingHelper suggestionMappingHelper;

		protected ActorBase(IInstanceModel instanceModel, IBatchProcessorApplication application,
			Dictionary<int, PropertyDef> cachedPropertyDefs, Dictionary<int, int[]> cachedClassWorkflows)
		{
			InstanceModel = instanceModel;
			Application = application;
			CachedClassWorkflows = cachedClassWorkflows ?? new Dictionary<int, int[]>();
			suggestionMappingHelper = new SuggestionMappingHelper(cachedPropertyDefs);
		}

		public IInstanceModel InstanceModel { get; }
		public IBatchProcessorApplication Application { get; }
		public Dictionary<int, int[]> CachedClassWorkflows { get; }

		/// <summary>The suggestions the scenario takes.</summary>
		protected abstract MetadataResult FilterSuggestionsByScenario(Vault vault, MetadataResult metadataResult, ObjectVersionAndProperties ovaps, IBatchConfiguration config);
	}

	/// <summary>
	/// Applies an instance's suggestions to an object: rehearses them (the scenario's filter, then the values they
	/// make) and writes the values: the object is checked out, its properties set (all of them where values are
	/// overwritten, else only the new ones) and checked in; on a failure the check-out is undone.
	/// </summary>
	public abstract class Actor : ActorBase
	{
		protected Actor(IInstanceModel instanceModel, IBatchProcessorApplication application,
			Dictionary<int, PropertyDef> cachedPropertyDefs, Dictionary<int, int[]> cachedClassWorkflows)
			: base(instanceModel, application, cachedPropertyDefs, cachedClassWorkflows)
		{
		}

		/// <summary>The property values the suggestions would set on the object (nothing is written).</summary>
		public PropertyValues Rehearse(Vault vault, IInstanceModel instanceModel, MetadataResult metadataResult,
			ObjectVersionAndProperties objectVersionAndProperties, ILoggingContext parentLoggingContext)
		{
			var filtered = FilterSuggestionsByScenario(vault, metadataResult, objectVersionAndProperties, instanceModel.ConfigCanBeNull);
			parentLoggingContext?.Trace($"{filtered.Suggestions.Count} of {metadataResult.Suggestions.Count} suggestions taken.");
			return suggestionMappingHelper.ToPropertyValues(filtered.Suggestions);
		}

		/// <summary>Writes the values to the object's latest version; false where it failed (the object is left as it was).</summary>
		public bool SetMetadata(Vault vault, IInstanceModel instanceModel, ObjVer objVer, List<PropertyValue> changedPropertyValues,
			bool overwriteExistingValues, ILoggingContext loggingContext, out ObjectVersionAndProperties result)
		{
			result = null;
			ObjectVersion checkedOut = null;
			try
			{
				checkedOut = vault.ObjectOperations.CheckOut(objVer.ObjID);
				var values = new PropertyValues();
				if (overwriteExistingValues)
				{
					values = vault.ObjectPropertyOperations.GetProperties(checkedOut.ObjVer).Clone();
					foreach (var value in changedPropertyValues)
					{
						var index = values.IndexOf(value.PropertyDef);
						if (index > 0)
							values.Remove(index);
						values.Add(-1, value);
					}
				}
				else
				{
					foreach (var value in changedPropertyValues)
						values.Add(-1, value);
				}
				var set = overwriteExistingValues
					? SetAllProperties(vault, checkedOut.ObjVer, values, instanceModel, loggingContext)
					: SetProperties(vault, checkedOut.ObjVer, values, instanceModel, loggingContext);
				if (set == null)
				{
					vault.ObjectOperations.UndoCheckout(checkedOut.ObjVer);
					return false;
				}
				CheckIn(vault, set, checkedOut.ObjVer);
				result = vault.ObjectOperations.GetLatestObjectVersionAndProperties(objVer.ObjID, false);
				return true;
			}
			catch (Exception e)
			{
				loggingContext?.Error(e, "Setting the properties failed.");
				if (checkedOut != null)
				{
					try { vault.ObjectOperations.UndoCheckout(checkedOut.ObjVer); } catch (Exception) { }
				}
				instanceModel.AddError(objVer.ObjID, e);
				return false;
			}
		}

		/// <summary>Sets all the object's properties to the values.</summary>
		public abstract ObjectVersionAndProperties SetAllProperties(Vault vault, ObjVer checkedOutObjVer, PropertyValues propertyValues, IInstanceModel instanceModel, ILoggingContext loggingContext);

		/// <summary>Sets the values, keeping the object's other properties.</summary>
		public abstract ObjectVersionAndProperties SetProperties(Vault vault, ObjVer checkedOutObjVer, PropertyValues propertyValues, IInstanceModel instanceModel, ILoggingContext loggingContext);

		protected virtual void CheckIn(Vault vault, ObjectVersionAndProperties ovap, ObjVer checkedOutObjVer) =>
			vault.ObjectOperations.CheckIn(checkedOutObjVer);
	}

	/// <summary>
	/// The actor whose values carry metadata (who set them and why): the values are written as the plain actor
	/// writes them, and the metadata comes back with the version written.
	/// </summary>
	public abstract class ActorWithMetametadata : ActorBase
	{
		protected ActorWithMetametadata(IInstanceModel instanceModel, IBatchProcessorApplication application,
			Dictionary<int, PropertyDef> cachedPropertyDefs, Dictionary<int, int[]> cachedClassWorkflows)
			: base(instanceModel, application, cachedPropertyDefs, cachedClassWorkflows)
		{
		}

		/// <summary>The values (with the metadata that they were set by the application) the suggestions would set.</summary>
		public PropertyValueWithMetadataArray Rehearse(Vault vault, IInstanceModel instanceModel, MetadataResult metadataResult,
			ObjectVersionAndProperties objectVersionAndProperties, ILoggingContext parentLoggingContext)
		{
			var filtered = FilterSuggestionsByScenario(vault, metadataResult, objectVersionAndProperties, instanceModel.ConfigCanBeNull);
			var values = new PropertyValueWithMetadataArray();
			foreach (PropertyValue value in suggestionMappingHelper.ToPropertyValues(filtered.Suggestions))
				values.Add(-1, new PropertyValueWithMetadata(value, new TypedValueMetadata { SetByType = MFPropertySetByType.MFOwnerPropSet_OverridesForcedSetByAppPropsOnly, Reason = "Suggested by the application." }));
			return values;
		}

		public bool SetMetadata(Vault vault, IInstanceModel instanceModel, ObjVer objVer, List<PropertyValueWithMetadata> changedPropertyValues,
			bool overwriteExistingValues, ILoggingContext loggingContext, out ObjectVersionAndPropertiesWithMetadata result)
		{
			result = null;
			ObjectVersion checkedOut = null;
			try
			{
				checkedOut = vault.ObjectOperations.CheckOut(objVer.ObjID);
				var values = new PropertyValueWithMetadataArray();
				foreach (var value in changedPropertyValues)
					values.Add(-1, value);
				var set = SetProperties(vault, checkedOut.ObjVer, values, instanceModel, loggingContext);
				if (set == null)
				{
					vault.ObjectOperations.UndoCheckout(checkedOut.ObjVer);
					return false;
				}
				vault.ObjectOperations.CheckIn(checkedOut.ObjVer);
				result = set;
				return true;
			}
			catch (Exception e)
			{
				loggingContext?.Error(e, "Setting the properties failed.");
				if (checkedOut != null)
				{
					try { vault.ObjectOperations.UndoCheckout(checkedOut.ObjVer); } catch (Exception) { }
				}
				instanceModel.AddError(objVer.ObjID, e);
				return false;
			}
		}

		/// <summary>Sets the values (keeping the object's other properties) and answers the version with their metadata.</summary>
		public virtual ObjectVersionAndPropertiesWithMetadata SetProperties(Vault vault, ObjVer checkedOutObjVer, PropertyValueWithMetadataArray propertyValues,
			IInstanceModel instanceModel, ILoggingContext loggingContext)
		{
			var plain = new PropertyValues();
			foreach (PropertyValueWithMetadata value in propertyValues)
				plain.Add(-1, value.ToPropertyValue());
			var set = vault.ObjectPropertyOperations.SetProperties(checkedOutObjVer, plain);
			return new ObjectVersionAndPropertiesWithMetadata { ObjectVersionAndProperties = set, Properties = propertyValues };
		}
	}
}
