using System;

namespace CyviRel.Extensibility.ExternalObjectTypes
{
	/// <summary>An external object type's declaration in a form that crosses remoting boundaries.</summary>
	[Serializable]
	public class SerializableExternalObjectTypeDeclaration : ExternalObjectTypeDeclaration
	{
		public SerializableExternalObjectTypeDeclaration()
		{
		}

		public SerializableExternalObjectTypeDeclaration(ExternalObjectTypeDeclaration declaration)
		{
			this.GetItemBatchSize = declaration.GetItemBatchSize;
			this.Enabled = declaration.Enabled;
		}

		public string DisplayName { get; set; }
	}
}
