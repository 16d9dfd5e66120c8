/*
 * Defines one entry of the server's ExternalOTs array. Each property maps through a [*] path, so
 * one instance matches one element, and the class-level NameMember labels entries by objType. It
 * carries the object type, a failure allowance, refresh timeouts and options, a nested
 * refresh-time-filtering node whose members map into the same array element, and a generated GUID
 * per entry.
 */
using System;
using System.Runtime.Serialization;
using CyviRel.VAF.Configuration;
using CyviRel.VAF.Configuration.JsonMapping;
using ElraNor.Schema.VaultSettings.ExternalConnections.ObjectTypes.RefreshTimeFiltering;

namespace ElraNor.Schema.VaultSettings.ExternalConnections.ObjectTypes
{
    [DataContract]
	[JsonConfEditor(NameMember = "objType")]
	public class ObjectTypesNode
	{
        /// <summary>
        /// Order = 1 puts this required member ahead of the Order 99 members when serialized.
        /// </summary>
        [DataMember(Name = "objType", EmitDefaultValue = false, Order = 1)]
        [MFObjType]
        [JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "ExternalConnections_ObjectTypes_ObjType", IsRequired = true)]
        [JsonMapping("ServerJson", "$.MFServer.Options.ExternalOTs[*].ObjTypeID")]
        public MFIdentifier ObjType { get; set; }

        [DataMember(Name = "NumOfFailedObjectsAllowed", EmitDefaultValue = false, Order = 99)]
        [JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "ExternalConnections_ObjectTypes_NumOfFailedObjectsAllowed", DefaultValue = 10)]
        [JsonMapping("ServerJson", "$.MFServer.Options.ExternalOTs[*].NumOfFailedObjectsAllowed")]
        public int? NumOfFailedObjectsAllowed { get; set; }

        /// <summary>
        /// No JsonMapping here; the nested members carry their own ExternalOTs[*] paths.
        /// </summary>
        [DataMember(Name = "refreshTimeFiltering", EmitDefaultValue = false, Order = 99)]
        [JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "ExternalConnections_ObjectTypes_RefreshTimeFiltering")]
        public RefreshTimeFilteringNode RefreshTimeFiltering{ get; set; }

        /// <summary>
        /// A non-nullable int with EmitDefaultValue = false, so 0 is left out of the output. There
        /// is no editor default.
        /// </summary>
        [DataMember(Name = "timeoutFullRefresh", EmitDefaultValue = false, Order = 99)]
        [JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "ExternalConnections_ObjectTypes_TimeoutForFullRefreshInSeconds")]
        [JsonMapping("ServerJson", "$.MFServer.Options.ExternalOTs[*].TimeoutForFullRefreshOfExternalObjectType")]
	    [Security(ChangeBy = CyviRel.VAF.Configuration.SecurityAttribute.UserLevel.Administrator)]
        public int TimeoutForFullRefreshInSeconds { get; set; }

        [DataMember(Name = "timeoutQuickRefresh", EmitDefaultValue = false, Order = 99)]
        [JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "ExternalConnections_ObjectTypes_TimeoutForQuickRefreshInSeconds")]
        [JsonMapping("ServerJson", "$.MFServer.Options.ExternalOTs[*].TimeoutForQuickRefreshOfExternalObjectType")]
	    [Security(ChangeBy = CyviRel.VAF.Configuration.SecurityAttribute.UserLevel.Administrator)]
        public int TimeoutForQuickRefreshInSeconds { get; set; }

        /// <summary>
        /// ShowWhen checks this member's own value for truthy, empty string, false, 0 or zero
        /// length.
        /// </summary>
        [DataMember(Name = "extDbReadLocalPropertyValuesWithSeparateQuery", EmitDefaultValue = false, Order = 99)]
        [JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "ExternalConnections_ObjectTypes_ExtDbReadLocalPropertyValuesWithSeparateQuery", ShowWhen = ".parent._children{.key == 'extDbReadLocalPropertyValuesWithSeparateQuery' && ( .value || .value === '' || .value === false || .value === 0 || .value.length === 0 ) }")]
        [JsonMapping("ServerJson", "$.MFServer.Options.ExternalOTs[*].ExtDBReadLocalPropertyValuesWithSeparateQuery")]
		public bool? ExtDbReadLocalPropertyValuesWithSeparateQuery { get; set; }

		/// <summary>
		/// The C# initializer sets DoNotForce on new instances, while the editor default is given
		/// as the text 'Do not force'.
		/// </summary>
		[DataMember(Name = "extDbForcedRefreshType", EmitDefaultValue = false, Order = 99)]
        [JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "ExternalConnections_ObjectTypes_ExtDbForcedRefreshType", DefaultValue = "Do not force")]
		[JsonMapping("ServerJson", "$.MFServer.Options.ExternalOTs[*].ExtDBForcedRefreshType")]
		public ForcedRefreshMode ExtDbForcedRefreshType { get; set; } = ForcedRefreshMode.DoNotForce;
		
		/// <summary>
		/// Each new instance draws a fresh GUID string. ClearOnCopy asks the editor to clear it
		/// when an entry is copied, and the value passes through ArrayElementGuidMapper for the
		/// ServerJson target.
		/// </summary>
		[DataMember(Name = "arrayElementGuid", EmitDefaultValue = false, Order = 99)]
	    [JsonConfEditor(TypeEditor = "guid", Hidden = true, IsRequired = true, ClearOnCopy = true)]
		[JsonMapping("ServerJson", "$.MFServer.Options.ExternalOTs[*].ArrayElementGuid")]
	    [JsonValueMapper(typeof(ArrayElementGuidMapper), "ServerJson")]
	    public string ArrayElementGuid { get; set; } = Guid.NewGuid().ToString();
	}
}
