/*
 * Declares a serializable settings node that holds a list of object type identifiers, written as
 * "objTypes" and mapped to the registry JSON path Common.Templates.HideBlankTemplatesObjTypes.
 */
using System.Collections.Generic;
using CyviRel.VAF.Configuration;
using CyviRel.VAF.Configuration.AdminConfigurations;
using CyviRel.VAF.Configuration.JsonEditor;
using System.Runtime.Serialization;

namespace ElraNor.Schema.VaultSettings.Client.Common.Templates.BlankTemplates
{
    [DataContract]
	public class BlankTemplatesNode
	{
		/// <summary>
		/// EmitDefaultValue = false leaves the member out of serialized output while the list is
		/// null.
		/// </summary>
		[DataMember( Name = "objTypes", EmitDefaultValue = false, Order = 99 )]
		[MFObjType( AllowEmpty = true )]
		[MFStructureReference( Label = "$$$__Label", ChildName = "$$$__ChildLabel", HelpText = "$$$__HelpText", ResourceIdPrefix = "Client_Common_Templates_BlankTemplates_ObjTypes" )]
		[CyviRel.VAF.Configuration.JsonMapping.JsonMapping( "RegistryJson", "$.Common.Templates.HideBlankTemplatesObjTypes" )]
		public List<MFIdentifier> BlankTemplatesObjTypes { get; set; }
	}
}
