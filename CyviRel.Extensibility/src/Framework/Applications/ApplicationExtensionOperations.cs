using System.Linq;
using CyviRel.Extensibility.Applications;

namespace CyviRel.Extensibility.Framework.Applications
{
	public static class ApplicationExtensionOperationsExtensions
	{
		/// <summary>
		/// The extension of type <typeparamref name="T"/> (named by the type's full name) that an application of the
		/// vault offers under <paramref name="alias"/>, configured with <paramref name="configuration"/>; null where
		/// no application offers it.
		/// </summary>
		public static T GetApplicationExtensionByAlias<T>(this IApplicationExtensionOperations operations, string alias, object configuration)
			where T : class
		{
			string extensionType = typeof(T).FullName;
			var info = operations.GetApplicationExtensionInfos(extensionType).FirstOrDefault(i => i.ExtensionInfo.InstanceId == alias);
			if (info == null)
				return null;
			return operations.GetApplicationExtension(info.ApplicationInfo.Guid, extensionType, info.ExtensionInfo.InstanceId, configuration) as T;
		}
	}
}
