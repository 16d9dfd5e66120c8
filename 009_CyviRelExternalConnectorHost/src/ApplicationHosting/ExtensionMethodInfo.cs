using System;

namespace CyviRel.ExternalConnectorHost.ApplicationHosting
{
	/// <summary>
	/// Extension method information.
	/// </summary>
	[Serializable]
	public class ExtensionMethodInfo
	{
		/// <summary>
		/// GUID of the application to which this extension method belongs to. NOT the GUID of the extension method.
		/// </summary>
		public Guid Application { get; set; }

		/// <summary>
		/// <see cref="ExtensionMethodAttribute.Name"/>.
		/// </summary>
		public string Extension { get; set; }

		/// <summary>
		/// <see cref="ExtensionMethodAttribute.InstanceName"/>.
		/// </summary>
		public string Instance { get; set; }

		/// <summary>
		/// <see cref="ExtensionMethodAttribute.MethodName"/>.
		/// </summary>
		public string Method { get; set; }

		/// <summary>Initializes a specified instance of this class.</summary>
		public ExtensionMethodInfo(Guid application, string extension, string instance, string method) =>
			(this.Application, this.Extension, this.Instance, this.Method) = (application, extension, instance, method);
	}
}
