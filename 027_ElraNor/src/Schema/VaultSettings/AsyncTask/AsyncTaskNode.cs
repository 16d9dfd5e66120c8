using CyviRel.VAF.Configuration;
using CyviRel.VAF.Configuration.JsonMapping;
using Newtonsoft.Json;
using System.ComponentModel;
using System.Runtime.Serialization;

namespace ElraNor.Schema.VaultSettings.AsyncTask
{
	using Schema.VaultSettings.AsyncTask.ACLPseudoUserPropagation;
	using Schema.VaultSettings.AsyncTask.AddObjectProperty;
	using Schema.VaultSettings.AsyncTask.AutomaticACLPropagation;
	using Schema.VaultSettings.AsyncTask.NamedACLPropagation;
	using Schema.VaultSettings.AsyncTask.RefreshObjectsACL;
	using Schema.VaultSettings.AsyncTask.RefreshUserVisibleACLForACL;
	using Schema.VaultSettings.AsyncTask.RefreshUserVisibleACLForUser;
	using Schema.VaultSettings.AsyncTask.RemoveObjectProperty;

	/// <summary>
	/// Background task settings; every child node can be changed only at site-admin level. Unlike
	/// the other members, the cleanup age maps to the server JSON, not the registry JSON. Its
	/// default is 14 * 24 * 60 = 20160 minutes, which is 14 days. Because it is nullable and
	/// EmitDefaultValue is false, leaving it unset omits it from the output, so the default is not
	/// written out.
	/// </summary>
	[DataContract]
	public class AsyncTaskNode
	{
		/// <summary>
		/// Settings related to ACL pseudo user propagation.
		/// </summary>
		[DataMember(Name = "aclPseudoUserPropagation", EmitDefaultValue = false, Order = 99)]
		[JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "AsyncTask_ACLPseudoUserPropagation")]
		[Security(ChangeBy = SecurityAttribute.UserLevel.SiteAdmin)]
		public ACLPseudoUserPropagationNode ACLPseudoUserPropagation { get; set; } = null;

		/// <summary>
		/// Settings related to automatically created ACL propagation.
		/// </summary>
		[DataMember(Name = "automaticACLPropagation", EmitDefaultValue = false, Order = 99)]
		[JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "AsyncTask_AutomaticACLPropagation")]
		[Security(ChangeBy = SecurityAttribute.UserLevel.SiteAdmin)]
		public AutomaticACLPropagationNode AutomaticACLPropagation { get; set; } = null;

		/// <summary>
		/// Settings related to named ACL propagation.
		/// </summary>
		[DataMember(Name = "namedACLPropagation", EmitDefaultValue = false, Order = 99)]
		[JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "AsyncTask_NamedACLPropagation")]
		[Security(ChangeBy = SecurityAttribute.UserLevel.SiteAdmin)]
		public NamedACLPropagationNode NamedACLPropagation { get; set; } = null;

		/// <summary>
		/// Settings related to refreshing object ACLs.
		/// </summary>
		[DataMember(Name = "refreshObjectsACL", EmitDefaultValue = false, Order = 99)]
		[JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "AsyncTask_RefreshObjectsACL")]
		[Security(ChangeBy = SecurityAttribute.UserLevel.SiteAdmin)]
		public RefreshObjectsACLNode RefreshObjectsACL { get; set; } = null;

		/// <summary>
		/// Settings related to refreshing the effective ACL of an ACL.
		/// </summary>
		[DataMember(Name = "refreshUserVisibleACLForACL", EmitDefaultValue = false, Order = 99)]
		[JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "AsyncTask_RefreshUserVisibleACLForACL")]
		[Security(ChangeBy = SecurityAttribute.UserLevel.SiteAdmin)]
		public RefreshUserVisibleACLForACLNode RefreshUserVisibleACLForACL { get; set; } = null;

		/// <summary>
		/// Settings related to refreshing the effective ACL of a user. User means a login account's user or a pseudo user.
		/// </summary>
		[DataMember(Name = "refreshUserVisibleACLForUser", EmitDefaultValue = false, Order = 99)]
		[JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "AsyncTask_RefreshUserVisibleACLForUser")]
		[Security(ChangeBy = SecurityAttribute.UserLevel.SiteAdmin)]
		public RefreshUserVisibleACLForUserNode RefreshUserVisibleACLForUser { get; set; } = null;

		/// <summary>
		/// Settings related to adding an object property.
		/// </summary> 
		[DataMember(Name = "addObjectProperty", EmitDefaultValue = false, Order = 99)]
		[JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "AsyncTask_AddObjectProperty")]
		[Security(ChangeBy = SecurityAttribute.UserLevel.SiteAdmin)]
		public AddObjectPropertyNode AddObjectProperty { get; set; } = null;

		/// <summary>
		/// Settings related to removing an object property.
		/// </summary> 
		[DataMember(Name = "removeObjectProperty", EmitDefaultValue = false, Order = 99)]
		[JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "AsyncTask_RemoveObjectProperty")]
		[Security(ChangeBy = SecurityAttribute.UserLevel.SiteAdmin)]
		public RemoveObjectPropertyNode RemoveObjectProperty { get; set; } = null;

		/// <summary>
		/// Cleaning up of tasks after this amount of time
		/// </summary>
		[DataMember(Name = "taskAgeForCleanupInMinutes", EmitDefaultValue = false, Order = 99)]
		[JsonConfIntegerEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "AsyncTask_TaskAgeForCleanupInMinutes", DefaultValue = 14 * 24 * 60)]
		[JsonMapping("ServerJson", "$.MFServer.AsyncTask.TaskAgeForCleanupInMinutes")]
		public int? TaskAgeForCleanupInMinutes { get; set; } = null;
	}
}
