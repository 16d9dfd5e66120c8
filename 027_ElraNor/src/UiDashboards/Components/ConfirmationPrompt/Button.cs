/*
 * A serializable DomElement describing one confirmation prompt button: its id, label and help
 * text, an extension method call, and two command responses for the error and normal outcomes,
 * each mapped to a camelCase JSON name by DataMember.
 */
using System;
using System.Runtime.Serialization;
using ElraNor.UiDashboards.Components.ConfirmationPrompt;
using ElraNor.UiDashboards.Components;
using CyviRel.VAF.Configuration.Domain;
using Newtonsoft.Json;

namespace ElraNor.UiDashboards.Components.ConfirmationPrompt
{
    /// <summary>
    /// Button provides the opportunity to customize Confirmation Prompts user interface.
    /// </summary>
    [Serializable]
    [DataContract]
    public class Button : DomElement
    {
        [DataMember(Name = "id")]
        public string Id { get; set; }

        [DataMember( Name = "label" )]
        public string Label { get; set; }

        [DataMember(Name = "helpText")]
        public string HelpText { get; set; }

        /// <summary>
        /// The call is held only as data; nothing in this class invokes it.
        /// </summary>
        [DataMember(Name = "extensionMethod")]
        public VaultExtensionMethodCall ExtensionMethod { get; set; }

        [DataMember(Name = "onError")]
        public ConfigurationDomainCommandResponse OnError { get; set; }

        [DataMember(Name = "response")]
        public ConfigurationDomainCommandResponse Response { get; set; }
    }
}
