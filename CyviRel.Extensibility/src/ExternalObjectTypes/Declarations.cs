using System;

namespace CyviRel.Extensibility.ExternalObjectTypes
{
	/// <summary>An external object type's declaration in a form that crosses remoting boundaries.</summary>
	[Serializable]
	public class SerializableExternalObjectTypeDeclaration
	{
		public string DisplayName { get; set; }
	}
}
