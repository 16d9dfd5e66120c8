/*
 * Data contract for engine settings: a name, a timeout in seconds, a cached-instance count and a
 * list of V8 flags that GetFlags folds into one flags value.
 */
using System;
using CyviRel.VAF.Configuration;
using System.Runtime.Serialization;
using CyviRelAPI;
using Microsoft.ClearScript.V8;

namespace VAF.ClearScriptV8.Conf
{
	/// <summary>
	/// Stores ClearScriptV8 configuration.
	/// </summary>
	[DataContract]
	public class EngineDefinition
	{
		[DataMember]
		public string Name { get; set; }

		[DataMember]
		[JsonConfEditor(DefaultValue = 60, HelpText = "The maximum time in seconds that a script is allowed to run before being terminated.")]
		public int Timeout { get; set; } = 60;

		[DataMember]
		public V8ScriptEngineFlags[] Flags { get; set; }
		/// <summary>
		/// Bitwise-ORs every listed flag into a value starting at zero; a null or empty array
		/// yields 0, and [A, B] yields A | B.
		/// </summary>
		public V8ScriptEngineFlags GetFlags()
		{
			var flags = (V8ScriptEngineFlags)0;
			if (this.Flags != null)
			{
				foreach (var flag in this.Flags)
				{
					flags = flags | flag;
				}
			}

			return flags;
		}

		[DataMember]
		public int CachedInstances { get; set; }
	}
}
