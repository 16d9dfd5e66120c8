using CyviRel.VAF.Configuration;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;

namespace CyviRel.ExternalConnectorHost.GroundLink.GroundAgent
{
    /// <summary>
    /// Settings for multi-server compatibility. Enforce defaults to true both by its initializer
    /// and in the editor.
    /// </summary>
    [DataContract]
    public class MultiServerCompatibilitySettings
    {

        // If we should enforce the applications to be installed to all vaults or not.
        [DataMember]
        [JsonConfEditor(Label = "$$GroundLink_MsCompat_Enforce__Label",
            HelpText = "$$GroundLink_MsCompat_Enforce__HelpText",
            DefaultValue = true)]
        public bool Enforce { get; set; } = true;

        /// <summary>
        /// Applications to be ignored during the equal installation status. Added for ability to create and use schema together.
        /// </summary>
        [DataMember]
        [JsonConfEditor(
            ChildTypeEditor = "options",
            Label = "$$GroundLink_MsCompat_IgnoreApps__Label",
            HelpText = "$$GroundLink_MsCompat_IgnoreApps__HelpText",
            ChildName = "$$GroundLink_MsCompat_IgnoreApps__ChildLabel")]
        [ApplicationOptions]
        public List<string> IgnoreApplications { get; set; }

        public MultiServerCompatibilitySettings Clone()
        {
            return new MultiServerCompatibilitySettings()
            {
                Enforce = this.Enforce,
                IgnoreApplications = this.IgnoreApplications?.ToList()
            };
        }
    }
}
