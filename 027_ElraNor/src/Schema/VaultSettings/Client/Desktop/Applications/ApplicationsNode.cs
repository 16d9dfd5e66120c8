using CyviRel.VAF.Configuration;
using CyviRel.VAF.Configuration.JsonMapping;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System.Collections.Generic;

using ElraNor;

namespace ElraNor.Schema.VaultSettings.Client.Desktop.Applications
{
	/// <summary>
	/// Represents the ApplicationsNode schema.
	/// </summary>
	[System.Runtime.Serialization.DataContract]
	public class ApplicationsNode
	{
		/// <summary>
		/// Gets or sets the value of the PersistentContent property.
		/// </summary>
		[System.Runtime.Serialization.IgnoreDataMember]
		[JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "Client_Desktop_Applications_PersistentContent", Hidden = true)]
		public List<ElraNor.Schema.VaultSettings.Client.Desktop.Applications.PersistentContent.PersistentContentNode>	PersistentContent	{get; private set;}				=  new List<ElraNor.Schema.VaultSettings.Client.Desktop.Applications.PersistentContent.PersistentContentNode>();
	}
}
