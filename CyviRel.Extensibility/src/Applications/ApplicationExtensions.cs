using System;
using System.Collections.Generic;

namespace CyviRel.Extensibility.Applications
{
	/// <summary>An extension one application offers to the others of the vault (through the server).</summary>
	public abstract class ApplicationExtension : MarshalByRefObject
	{
		public abstract void RegisterTracker(IApplicationExtensionTracker tracker);

		public abstract void UnregisterTracker(IApplicationExtensionTracker tracker);
	}

	/// <summary>Follows an application extension's changes.</summary>
	public interface IApplicationExtensionTracker
	{
	}

	/// <summary>An application that offers extensions.</summary>
	public interface IApplicationExtensionService
	{
		IEnumerable<ExtensionInfo> GetExtensionInfos(string extensionType);

		ApplicationExtension GetExtension(string extensionType, string instanceId, object configuration);
	}

	/// <summary>What an extension is.</summary>
	[Serializable]
	public class ExtensionInfo
	{
		public ExtensionInfo(string extensionType, string instanceId, string name, string description, string code)
		{
			ExtensionType = extensionType;
			InstanceId = instanceId;
			Name = name;
			Description = description;
			Code = code;
		}

		public string ExtensionType { get; }
		public string InstanceId { get; }
		public string Name { get; }
		public string Description { get; }
		public string Code { get; }
	}

	/// <summary>An extension and the application that offers it.</summary>
	[Serializable]
	public class ApplicationExtensionInfo
	{
		public ApplicationExtensionInfo(ExtensionInfo extensionInfo, ApplicationInfo applicationInfo)
		{
			ApplicationInfo = applicationInfo;
			ExtensionInfo = extensionInfo;
		}

		public ApplicationInfo ApplicationInfo { get; }
		public ExtensionInfo ExtensionInfo { get; }
	}

	/// <summary>A service whose configuration node has commands of its own.</summary>
	public interface IServiceCustomCommands
	{
		/// <summary>The commands of the instance's configuration node (the framework's domain commands).</summary>
		List<object> GetServiceSubDomainCommandsAsObjects(string instance);
	}
}
