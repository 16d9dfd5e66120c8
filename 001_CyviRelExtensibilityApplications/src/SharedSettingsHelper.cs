/*
 * Stores settings as JSON strings in the metadata-structure-element named value storage, under the
 * namespace "<queueId>.SharedSettings", with one name per property. Get falls back to the default
 * when the name is missing or when any read or deserialize step throws. Set drops any failure
 * silently.
 */
using CyviRelAPI;
using Newtonsoft.Json;
using System;

namespace CyviRel.Extensibility.Applications
{
	public static class SharedSettingsHelper
	{
		public static T Get<T>(Vault vault, string queueId, string property)
		{
			return Get<T>(vault, queueId, property, default(T));
		}

		public static T Get<T>(Vault vault, string queueId, string property, T defaultValue)
		{
			try
			{
				var values = vault.NamedValueStorageOperations.GetNamedValues(MFNamedValueType.MFMetadataStructureElement, queueId + ".SharedSettings");
				if (values.Contains(property))
				{
					return JsonConvert.DeserializeObject<T>((string)values.get_Value(property));
				}
				else
				{
					return defaultValue;
				}
			}
			catch
			{

				return defaultValue;
			}
		}

		public static void Set<T>(Vault vault, string queueId, string property, T value)
		{
			try
			{
				var values = new NamedValues();
				// Only this one property is passed per call.
				values.set_Value(property, JsonConvert.SerializeObject(value));
				vault.NamedValueStorageOperations.SetNamedValues(MFNamedValueType.MFMetadataStructureElement, queueId + ".SharedSettings", values);
			}
			catch { }
		}
	}
}
