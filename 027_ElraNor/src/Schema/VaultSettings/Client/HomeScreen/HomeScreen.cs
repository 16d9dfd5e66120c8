/*
 * Describes the home screen client settings as data-contract classes whose attributes carry editor
 * labels, visibility rules, access levels and a JSONPath into "RegistryJson" for each property.
 * HomeScreenNode holds the top-level switches and a list of SubvaultNode entries. The editor rules
 * chain: vaultType appears only when useVaultInHomeScreen is true. The VaultType enum then decides
 * between mainVaultDNS (Subvault) and disableBackgroundLogin plus subvaults (MainVault). Every
 * member is marked changeable by SystemAdmin only.
 */
using CyviRel.VAF.Configuration;
using CyviRel.VAF.Configuration.AdminConfigurations;
using CyviRel.VAF.Configuration.JsonMapping;
using ElraNor.Schema.VaultSettings.Client.HomeScreen;
using ElraNor.Schema.VaultSettings.Client.HomeScreen.Subvault;
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using VAF = CyviRel.VAF.Configuration;

/*
 * The source code of this file is generated based on the JSON Schema.
 * DO NOT CHANGE this source code as your changes will be automatically overwritten at build time.
 */
namespace ElraNor.Schema.VaultSettings.Client.HomeScreen
{
    /// <summary>
    /// Every member uses Order = 99, so DataContractSerializer falls back to alphabetical order of
    /// the data member names among them.
    /// </summary>
    [DataContract]
    public class HomeScreenNode
    {




        /// <summary>
        /// With EmitDefaultValue = false, a false value is left out of the serialized output, so an
        /// absent key and false read back the same.
        /// </summary>
        [DataMember(IsRequired = false, Name = "useVaultInHomeScreen", EmitDefaultValue = false, Order = 99), JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", DefaultValue = false, ResourceIdPrefix = "Client_HomeScreen_UseVaultInHomeScreen")]
        [JsonMapping("RegistryJson", "$.HomeScreen.UseVaultInHomeScreen")]
        [Security(ChangeBy = SecurityAttribute.UserLevel.SystemAdmin)]

        public Boolean UseVaultInHomeScreen { get; set; }


        /// <summary>
        /// MainVault is 0, the enum default, so with EmitDefaultValue = false a MainVault choice is
        /// not written at all and only Subvault appears in the output.
        /// </summary>
        [DataMember(IsRequired = false, Name = "vaultType", EmitDefaultValue = false, Order = 99), JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ShowWhen = ".parent._children{ .key == 'useVaultInHomeScreen' && .value === true }", ResourceIdPrefix = "Client_HomeScreen_VaultType")]
        [JsonMapping("RegistryJson", "$.HomeScreen.VaultType")]
        [Security(ChangeBy = SecurityAttribute.UserLevel.SystemAdmin)]

        public VaultType VaultType { get; set; }


        /// <summary>
        /// The ShowWhen expression compares vaultType with the text 'Subvault', so renaming the
        /// enum member also means updating this string. The serialized name "mainVaultDNS" and the
        /// mapped path segment "MainVaultDNS" differ in case from the property name.
        /// </summary>
        [DataMember(IsRequired = false, Name = "mainVaultDNS", EmitDefaultValue = false, Order = 99), JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ShowWhen = ".parent{._children{.key == 'useVaultInHomeScreen' && .value === true } && ._children{.key == 'vaultType' && .value === 'Subvault' } }", ResourceIdPrefix = "Client_HomeScreen_MainVaultDNS")]
        [JsonMapping("RegistryJson", "$.HomeScreen.MainVaultDNS")]
        [Security(ChangeBy = SecurityAttribute.UserLevel.SystemAdmin)]

        public String MainVaultDns { get; set; }


        /// <summary>
        /// Shown only when useVaultInHomeScreen is true and vaultType is 'MainVault'; a false value
        /// is omitted from output like the other booleans here.
        /// </summary>
        [DataMember(IsRequired = false, Name = "disableBackgroundLogin", EmitDefaultValue = false, Order = 99), JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", DefaultValue = false, ShowWhen = ".parent{._children{.key == 'useVaultInHomeScreen' && .value === true } && ._children{.key == 'vaultType' && .value === 'MainVault' } }", ResourceIdPrefix = "Client_HomeScreen_DisableBackgroundLogin")]
        [JsonMapping("RegistryJson", "$.HomeScreen.DisableBackgroundLogin")]
        [Security(ChangeBy = SecurityAttribute.UserLevel.SystemAdmin)]

        public Boolean DisableBackgroundLogin { get; set; }


        /// <summary>
        /// The initializer gives a newly constructed node an empty list rather than null. An empty
        /// list is not a default value, so it is still serialized.
        /// </summary>
        [DataMember(IsRequired = false, Name = "subvaults", EmitDefaultValue = false, Order = 99), JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ChildName = "$$$__ChildLabel", ShowWhen = ".parent{._children{.key == 'useVaultInHomeScreen' && .value === true } && ._children{.key == 'vaultType' && .value === 'MainVault' } }", ResourceIdPrefix = "Client_HomeScreen_Subvaults")]
        [JsonMapping("RegistryJson", "$.HomeScreen.Subvaults")]
        [Security(ChangeBy = SecurityAttribute.UserLevel.SystemAdmin)]

        public System.Collections.Generic.List<SubvaultNode> Subvaults { get; set; } = new System.Collections.Generic.List<SubvaultNode>();
    }

    /// <summary>
    /// The member names are what the ShowWhen strings in HomeScreenNode match against.
    /// </summary>
    public enum VaultType
    {
        [JsonConfEditor(Label = "$$$__Label", ResourceIdPrefix = "Client_HomeScreen_VaultType_MainVault")]
        MainVault = 0,
        [JsonConfEditor(Label = "$$$__Label", ResourceIdPrefix = "Client_HomeScreen_VaultType_Subvault")]
        Subvault = 1
    }

}

namespace ElraNor.Schema.VaultSettings.Client.HomeScreen.Subvault
{






    /// <summary>
    /// NameMember is the string "subvaultName", which matches the data member Name of SubvaultName
    /// rather than the C# property name.
    /// </summary>
    [DataContract]
    [JsonConfEditor(NameMember = "subvaultName")]
    public class SubvaultNode
    {




        /// <summary>
        /// The data contract marks this optional while the editor marks it required, so a missing
        /// value still deserializes and only the editor demands it.
        /// </summary>
        [DataMember(IsRequired = false, Name = "subvaultDNS", EmitDefaultValue = false, Order = 99), JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", IsRequired = true, ResourceIdPrefix = "Client_HomeScreen_Subvaults_DNS")]
        [JsonMapping("RegistryJson", "$.HomeScreen.Subvaults[*].SubvaultDNS")]
        [Security(ChangeBy = SecurityAttribute.UserLevel.SystemAdmin)]

        public String SubvaultDns { get; set; }


        /// <summary>
        /// Kept as a plain string, so no GUID format is enforced by the type itself.
        /// </summary>
        [DataMember(IsRequired = false, Name = "subvaultGUID", EmitDefaultValue = false, Order = 99), JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", IsRequired = true, ResourceIdPrefix = "Client_HomeScreen_Subvaults_GUID")]
        [JsonMapping("RegistryJson", "$.HomeScreen.Subvaults[*].SubvaultGUID")]
        [Security(ChangeBy = SecurityAttribute.UserLevel.SystemAdmin)]

        public String SubvaultGuid { get; set; }


        /// <summary>
        /// As with the other subvault fields, data-contract IsRequired is false while the editor
        /// flag is true.
        /// </summary>
        [DataMember(IsRequired = false, Name = "subvaultName", EmitDefaultValue = false, Order = 99), JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", IsRequired = true, ResourceIdPrefix = "Client_HomeScreen_Subvaults_Name")]
        [JsonMapping("RegistryJson", "$.HomeScreen.Subvaults[*].SubvaultName")]
        [Security(ChangeBy = SecurityAttribute.UserLevel.SystemAdmin)]

        public String SubvaultName { get; set; }

        /// <summary>
        /// Each new SubvaultNode starts with a fresh GUID string from the initializer. It is hidden
        /// in the editor and flagged ClearOnCopy, and ArrayElementGuidMapper is attached for the
        /// "ServerJson" target.
        /// </summary>
        [DataMember(Name = "arrayElementGuid", EmitDefaultValue = false, Order = 99), JsonConfEditor(IsRequired = true, Hidden = true, ClearOnCopy = true, TypeEditor = "guid")]
        [JsonValueMapper(typeof(ArrayElementGuidMapper), "ServerJson")]
        [JsonMapping("RegistryJson", "$.HomeScreen.Subvaults[*].ArrayElementGuid")]
        public String ArrayElementGuid { get; set; } = Guid.NewGuid().ToString();
    }

}
