/*
 * Groups file operation settings: a nested copying node whose own members carry the server
 * mappings, plus an extension list and a flag mapped straight to server JSON. Each member also
 * declares the user level allowed to change it.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using ElraNor.Schema.VaultSettings.FileOperations.Copying;
using CyviRel.VAF.Configuration;
using CyviRel.VAF.Configuration.JsonMapping;

namespace ElraNor.Schema.VaultSettings.FileOperations
{
    [DataContract]
    public class FileOperationsNode
    {
        /// <summary>
        /// No JsonMapping is declared here; the values reach the server through CopyingNode's
        /// mapped members. ShowWhen matches the 'copying' entry when its value is truthy, empty,
        /// false, 0 or of zero length.
        /// </summary>
        [DataMember(Name = "copying", EmitDefaultValue = false, Order = 99)]
        [JsonConfEditor(
          Label = "$$$__Label",
          HelpText = "$$$__HelpText",
          ResourceIdPrefix = "FileOperations_Copying",
          ShowWhen = ".parent._children{" +
          ".key == 'copying' && " +
          "( .value || .value === '' || .value === false || .value === 0 || .value.length === 0 ) }")]
        [Security(ChangeBy = SecurityAttribute.UserLevel.System)]
        public CopyingNode Copying { get; set; }

        /// <summary>
        /// Having no initializer, this list stays null until it is set, and while null it is
        /// omitted from the output.
        /// </summary>
        [DataMember(Name = "updateMetadataInFileOnCheckInSupportedExtensions", EmitDefaultValue = false, 
          Order = 99)]
        [JsonConfEditor(Label = "$$$__Label",
          HelpText = "$$$__HelpText",
          ChildName = "$$$__ChildLabel",
          ResourceIdPrefix = "FileOperations_UpdateMetadataInFileOnCheckInSupportedExtensions")]
        [JsonMapping("ServerJson", "$.MFServer.UpdateMetadataInFileOnCheckInSupportedExtensions")]
        [Security(ChangeBy = SecurityAttribute.UserLevel.Admin)]
        public List<string> UpdateMetadataInFileOnCheckInSupportedExtensions { get; set; }

        /// <summary>
        /// This is a plain bool, so false equals the type default and EmitDefaultValue false leaves
        /// it out, the same as an unset value.
        /// </summary>
        [DataMember(Name = "updateMetadataInFileOnCheckInBeforeEventHandlers", EmitDefaultValue = false, Order = 99)]
        [JsonConfEditor(Label = "$$$__Label",
          HelpText = "$$$__HelpText",
          ResourceIdPrefix = "FileOperations_UpdateMetadataInFileOnCheckInBeforeEventHandlers",
          DefaultValue = false)]
        [JsonMapping("ServerJson", "$.MFServer.UpdateMetadataInFileOnCheckInBeforeEventHandlers")]
        [Security(ChangeBy = SecurityAttribute.UserLevel.Admin)]
        public bool UpdateMetadataInFileOnCheckInBeforeEventHandlers { get; set; }
    }
}
