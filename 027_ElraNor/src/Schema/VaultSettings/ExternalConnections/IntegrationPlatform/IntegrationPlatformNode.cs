/*
 * Describes the integration-platform connection: endpoint URIs, a data source and field mapping,
 * plus debug overrides for authentication, workspace and failure handling. Every member maps
 * one-to-one onto the IntegrationPlatform object in the server JSON. The sibling key skipAuth
 * drives the editor: when it is true, HideWhen hides the host, secret and client fields and
 * ShowWhen offers the bearer field instead. Every override except AllowFail limits changes to
 * administrators, and four of them also limit viewing.
 */
using System.Runtime.Serialization;
using CyviRel.VAF.Configuration;
using CyviRel.VAF.Configuration.JsonMapping;

namespace ElraNor.Schema.VaultSettings.ExternalConnections.IntegrationPlatform
{
    [DataContract]
    public class IntegrationPlatformNode
    {
        /// <summary>
        /// The URI, endpoint, data source and field-mapping members take labels from resources by
        /// prefix, while the debug overrides use literal labels and help text.
        /// </summary>
        [DataMember(Name = "apiUri", EmitDefaultValue = false, Order = 99)]
        [JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "ExternalConnections_Integration_Host")]
        [JsonMapping("ServerJson", "$.MFServer.IntegrationPlatform.ApiUri")]
        public string ApiUri { get; set; }

        [DataMember(Name = "apiEndpoint", EmitDefaultValue = false, Order = 99)]
        [JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "ExternalConnections_Integration_Endpoint")]
        [JsonMapping("ServerJson", "$.MFServer.IntegrationPlatform.ApiEndpoint")]
        public string ApiEndpoint { get; set; }

        [DataMember(Name = "uiUri", EmitDefaultValue = false, Order = 99)]
        [JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "ExternalConnections_Integration_UiUri")]
        [JsonMapping("ServerJson", "$.MFServer.IntegrationPlatform.UiUri")]
        public string UiUri { get; set; }

        [DataMember(Name = "staticUri", EmitDefaultValue = false, Order = 99)]
        [JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "ExternalConnections_Integration_StaticUri")]
        [JsonMapping("ServerJson", "$.MFServer.IntegrationPlatform.StaticUri")]
        public string StaticUri { get; set; }

		/// <summary>
		/// Non-nullable with EmitDefaultValue = false, so false is never written and an absent key
		/// reads back as false. The auth fields test this member by its DataMember name 'skipAuth',
		/// so renaming that name breaks their conditions.
		/// </summary>
		[DataMember(Name = "skipAuth", EmitDefaultValue = false, Order = 99)]
		[JsonConfEditor(
			Label = "Skip Authentication",
			HelpText = "Debug purpose override: Skip token retrieve and use directly the given bearer token.",
			DefaultValue = false)]
		[SecurityAttribute(ChangeBy = CyviRel.VAF.Configuration.SecurityAttribute.UserLevel.Administrator)]
		[JsonMapping("ServerJson", "$.MFServer.IntegrationPlatform.SkipAuth")]
		public bool SkipAuth { get; set; }

		/// <summary>
		/// Hidden when the sibling skipAuth value is true, and .parent._children walks this node's
		/// members to find it.
		/// </summary>
		[DataMember(Name = "authHost", EmitDefaultValue = false, Order = 99)]
		[JsonConfEditor(
			Label = "Authentication Host",
			HelpText = "Debug purpose override: Login service hostname.",
			HideWhen = ".parent._children{.key == 'skipAuth' && .value == true }")]
		[SecurityAttribute(ChangeBy = CyviRel.VAF.Configuration.SecurityAttribute.UserLevel.Administrator)]
		[JsonMapping("ServerJson", "$.MFServer.IntegrationPlatform.AuthHost")]
		public string AuthHost { get; set; }

		/// <summary>
		/// Marked IsPassword, with view and change limited to administrators. It shares AuthHost's
		/// hide condition.
		/// </summary>
		[DataMember(Name = "authSecret", EmitDefaultValue = false, Order = 99)]
		[JsonConfEditor(
			Label = "Authentication Secret",
			HelpText = "Debug purpose override: client_secret for token.",
			HideWhen = ".parent._children{.key == 'skipAuth' && .value == true }")]
		[SecurityAttribute(ChangeBy = CyviRel.VAF.Configuration.SecurityAttribute.UserLevel.Administrator, ViewBy = CyviRel.VAF.Configuration.SecurityAttribute.UserLevel.Administrator, IsPassword = true)]
		[JsonMapping("ServerJson", "$.MFServer.IntegrationPlatform.AuthSecret")]
		public string AuthSecret { get; set; }

		[DataMember(Name = "authClient", EmitDefaultValue = false, Order = 99)]
		[JsonConfEditor(
			Label = "Authentication Client",
			HelpText = "Debug purpose override: client_id for token.",
			HideWhen = ".parent._children{.key == 'skipAuth' && .value == true }")]
		[SecurityAttribute(ChangeBy = CyviRel.VAF.Configuration.SecurityAttribute.UserLevel.Administrator, ViewBy = CyviRel.VAF.Configuration.SecurityAttribute.UserLevel.Administrator)]
		[JsonMapping("ServerJson", "$.MFServer.IntegrationPlatform.AuthClient")]
		public string AuthClient { get; set; }

		/// <summary>
		/// Its ShowWhen mirrors the auth fields' HideWhen, so the editor presents either this or
		/// the credential trio; it is also marked Hidden. The C# name differs from the JSON key
		/// 'bearer'.
		/// </summary>
		[DataMember(Name = "bearer", EmitDefaultValue = false, Order = 99)]
		[JsonConfEditor(
			Label = "Bearer Token",
			HelpText = "Debug purpose override: Bearer token value.",
			ShowWhen = ".parent._children{.key == 'skipAuth' && .value == true }",
			Hidden = true)]
		[SecurityAttribute(ChangeBy = CyviRel.VAF.Configuration.SecurityAttribute.UserLevel.Administrator, ViewBy = CyviRel.VAF.Configuration.SecurityAttribute.UserLevel.Administrator)]
		[JsonMapping("ServerJson", "$.MFServer.IntegrationPlatform.Bearer")]
		public string BearerToken { get; set; }

		/// <summary>
		/// Not tied to skipAuth, so it stays visible either way.
		/// </summary>
		[DataMember(Name = "workspace", EmitDefaultValue = false, Order = 99)]
		[JsonConfEditor(
			Label = "Workspace",
			HelpText = "Debug purpose override: Workspace")]
		[SecurityAttribute(ChangeBy = CyviRel.VAF.Configuration.SecurityAttribute.UserLevel.Administrator, ViewBy = CyviRel.VAF.Configuration.SecurityAttribute.UserLevel.Administrator)]
		[JsonMapping("ServerJson", "$.MFServer.IntegrationPlatform.Workspace")]
		public string Workspace { get; set; }

        [DataMember(Name = "datasource", EmitDefaultValue = false, Order = 99)]
        [JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "ExternalConnections_Integration_Datasource")]
        [JsonMapping("ServerJson", "$.MFServer.IntegrationPlatform.Datasource")]
        public string Datasource { get; set; }

        [DataMember(Name = "fieldMapping", EmitDefaultValue = false, Order = 99)]
        [JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "ExternalConnections_Integration_FieldMapping")]
        [JsonMapping("ServerJson", "$.MFServer.IntegrationPlatform.FieldMapping")]
        public string FieldMapping { get; set; }

        /// <summary>
        /// Like SkipAuth, this is a non-nullable bool with EmitDefaultValue = false, so only true
        /// is ever serialized. Unlike the other overrides, it has no Security attribute.
        /// </summary>
        [DataMember(Name = "allowFail", EmitDefaultValue = false, Order = 99)]
		[JsonConfEditor(
			Label = "Allow Fail",
			HelpText = "Debug purpose override: Set true to allow notification failures, and not block vault actions.",
			DefaultValue = false)]
		[JsonMapping("ServerJson", "$.MFServer.IntegrationPlatform.AllowFail")]
		public bool AllowFail { get; set; }
	}
}
