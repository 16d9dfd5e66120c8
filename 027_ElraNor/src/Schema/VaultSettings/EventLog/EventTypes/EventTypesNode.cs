/*
 * Holds one optional on/off flag per event kind for an event-log settings node and has no logic of
 * its own, since every member is an auto-property whose behaviour comes from its three attributes.
 * The data-contract attributes set each flag's serialized key, its output position and its
 * omission rule. The editor attribute passes a label, help text, resource prefix and a default of
 * true, and the mapping attribute ties each flag to a path under EnabledEvents in the "ServerJson"
 * target with REPLACE mode. The flags are independent: no member reads another, and no call order
 * is needed.
 */
using CyviRel.VAF.Configuration;
using CyviRel.VAF.Configuration.JsonMapping;
using System;
using System.Runtime.Serialization;

namespace ElraNor.Schema.VaultSettings.EventLog.EventTypes
{
    /// <summary>
    /// The contract is opt-in, so a data-contract serializer writes only members marked DataMember;
    /// a new flag added without that attribute would be skipped on output and never filled on
    /// input. No Name or Namespace is given, so the contract name is the class name and its XML
    /// namespace comes from the CLR namespace. Moving or renaming the class therefore changes what
    /// XML output carries.
    /// </summary>
    [DataContract]
    public class EventTypesNode
    {
        /// <summary>
        /// Each flag is a Nullable&lt;bool&gt; that starts as null, because nothing initializes it
        /// and data-contract deserialization does not run constructors. EmitDefaultValue = false
        /// omits only the type's default, which for Nullable&lt;bool&gt; is null, so both false and
        /// true are still written. For example, CheckInRequest = false is written as
        /// "checkInRequest": false, while null leaves the key out. IsRequired = false lets input
        /// without the key load without error, leaving the flag null.
        /// </summary>
        [DataMember(Name = "checkInRequest", IsRequired = false, Order = 1, EmitDefaultValue = false)]
        [JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "CheckInRequest", DefaultValue = true)]
        [JsonMapping("ServerJson", "$.MFServer.EnabledEvents.CheckInRequest", JsonListMappingMode.REPLACE)]
        public Nullable<bool> CheckInRequest { get; set; }

        /// <summary>
        /// Order values run from 1 to 86 in declaration order with no gaps or repeats, so keys are
        /// written in this sequence rather than alphabetically. For every flag the ResourceIdPrefix
        /// and the last path segment repeat the property name exactly.
        /// </summary>
        [DataMember(Name = "classCreated", IsRequired = false, Order = 2, EmitDefaultValue = false)]
        [JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "ClassCreated", DefaultValue = true)]
        [JsonMapping("ServerJson", "$.MFServer.EnabledEvents.ClassCreated", JsonListMappingMode.REPLACE)]
        public Nullable<bool> ClassCreated { get; set; }

        /// <summary>
        /// Flags are set one by one: assigning ClassDeleted leaves ClassCreated and ClassChanged
        /// untouched, because the class holds no rule linking members.
        /// </summary>
        [DataMember(Name = "classDeleted", IsRequired = false, Order = 3, EmitDefaultValue = false)]
        [JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "ClassDeleted", DefaultValue = true)]
        [JsonMapping("ServerJson", "$.MFServer.EnabledEvents.ClassDeleted", JsonListMappingMode.REPLACE)]
        public Nullable<bool> ClassDeleted { get; set; }

        /// <summary>
        /// The created/deleted/changed triple recurs for several kinds below. Each member of a
        /// triple carries its own key, prefix and path, and nothing is shared between them.
        /// </summary>
        [DataMember(Name = "classChanged", IsRequired = false, Order = 4, EmitDefaultValue = false)]
        [JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "ClassChanged", DefaultValue = true)]
        [JsonMapping("ServerJson", "$.MFServer.EnabledEvents.ClassChanged", JsonListMappingMode.REPLACE)]
        public Nullable<bool> ClassChanged { get; set; }

        /// <summary>
        /// Stored configuration is matched on the DataMember Name key, not on the C# property name.
        /// Renaming CommonViewCreated in C# alone still reads old documents. Changing Name instead
        /// leaves existing "commonViewCreated" keys unmatched, and the flag reads as null.
        /// </summary>
        [DataMember(Name = "commonViewCreated", IsRequired = false, Order = 5, EmitDefaultValue = false)]
        [JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "CommonViewCreated", DefaultValue = true)]
        [JsonMapping("ServerJson", "$.MFServer.EnabledEvents.CommonViewCreated", JsonListMappingMode.REPLACE)]
        public Nullable<bool> CommonViewCreated { get; set; }

        /// <summary>
        /// DefaultValue = true lives only in the attribute, so reading CommonViewDeleted in code
        /// still yields null until something assigns it. Code that needs a plain bool has to
        /// resolve null itself, for example with ?? or GetValueOrDefault.
        /// </summary>
        [DataMember(Name = "commonViewDeleted", IsRequired = false, Order = 6, EmitDefaultValue = false)]
        [JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "CommonViewDeleted", DefaultValue = true)]
        [JsonMapping("ServerJson", "$.MFServer.EnabledEvents.CommonViewDeleted", JsonListMappingMode.REPLACE)]
        public Nullable<bool> CommonViewDeleted { get; set; }

        /// <summary>
        /// Label and HelpText are the same literals on every flag, so ResourceIdPrefix is the only
        /// editor argument that varies from flag to flag.
        /// </summary>
        [DataMember(Name = "commonViewChanged", IsRequired = false, Order = 7, EmitDefaultValue = false)]
        [JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "CommonViewChanged", DefaultValue = true)]
        [JsonMapping("ServerJson", "$.MFServer.EnabledEvents.CommonViewChanged", JsonListMappingMode.REPLACE)]
        public Nullable<bool> CommonViewChanged { get; set; }

        /// <summary>
        /// RestoreConflictToNewVersion opens the conflict-related flags at Orders 8 to 10, which
        /// sit between the common-view flags and CustomEvent.
        /// </summary>
        [DataMember(Name = "restoreConflictToNewVersion", IsRequired = false, Order = 8, EmitDefaultValue = false)]
        [JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "RestoreConflictToNewVersion", DefaultValue = true)]
        [JsonMapping("ServerJson", "$.MFServer.EnabledEvents.RestoreConflictToNewVersion", JsonListMappingMode.REPLACE)]
        public Nullable<bool> RestoreConflictToNewVersion { get; set; }

        /// <summary>
        /// Missing and null end in the same state. A flag absent from input stays null and is
        /// omitted again on output, so a read-then-write round trip never adds a key that was not
        /// set.
        /// </summary>
        [DataMember(Name = "conflictResolved", IsRequired = false, Order = 9, EmitDefaultValue = false)]
        [JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "ConflictResolved", DefaultValue = true)]
        [JsonMapping("ServerJson", "$.MFServer.EnabledEvents.ConflictResolved", JsonListMappingMode.REPLACE)]
        public Nullable<bool> ConflictResolved { get; set; }

        /// <summary>
        /// Input holding "conflictingChangesDiscarded": null also loads as null, so after reading,
        /// an explicit null cannot be told apart from a missing key.
        /// </summary>
        [DataMember(Name = "conflictingChangesDiscarded", IsRequired = false, Order = 10, EmitDefaultValue = false)]
        [JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "ConflictingChangesDiscarded", DefaultValue = true)]
        [JsonMapping("ServerJson", "$.MFServer.EnabledEvents.ConflictingChangesDiscarded", JsonListMappingMode.REPLACE)]
        public Nullable<bool> ConflictingChangesDiscarded { get; set; }

        /// <summary>
        /// CustomEvent is a single bool with no collection or lookup behind it, so this type cannot
        /// hold a separate setting per custom event.
        /// </summary>
        [DataMember(Name = "customEvent", IsRequired = false, Order = 11, EmitDefaultValue = false)]
        [JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "CustomEvent", DefaultValue = true)]
        [JsonMapping("ServerJson", "$.MFServer.EnabledEvents.CustomEvent", JsonListMappingMode.REPLACE)]
        public Nullable<bool> CustomEvent { get; set; }

        /// <summary>
        /// The event-handler flags take Orders 12 to 15. EventHandlerIndexChanged adds a fourth
        /// member beyond the created/deleted/changed pattern.
        /// </summary>
        [DataMember(Name = "eventHandlerCreated", IsRequired = false, Order = 12, EmitDefaultValue = false)]
        [JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "EventHandlerCreated", DefaultValue = true)]
        [JsonMapping("ServerJson", "$.MFServer.EnabledEvents.EventHandlerCreated", JsonListMappingMode.REPLACE)]
        public Nullable<bool> EventHandlerCreated { get; set; }

        /// <summary>
        /// Every mapping passes JsonListMappingMode.REPLACE, although each target here is a single
        /// flag; no flag is given a different mode.
        /// </summary>
        [DataMember(Name = "eventHandlerDeleted", IsRequired = false, Order = 13, EmitDefaultValue = false)]
        [JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "EventHandlerDeleted", DefaultValue = true)]
        [JsonMapping("ServerJson", "$.MFServer.EnabledEvents.EventHandlerDeleted", JsonListMappingMode.REPLACE)]
        public Nullable<bool> EventHandlerDeleted { get; set; }

        /// <summary>
        /// If two members ever shared an Order, the serializer would place those two alphabetically
        /// by key. For example, a new "eventHandlerAdded" given Order 14 would be written before
        /// "eventHandlerChanged".
        /// </summary>
        [DataMember(Name = "eventHandlerChanged", IsRequired = false, Order = 14, EmitDefaultValue = false)]
        [JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "EventHandlerChanged", DefaultValue = true)]
        [JsonMapping("ServerJson", "$.MFServer.EnabledEvents.EventHandlerChanged", JsonListMappingMode.REPLACE)]
        public Nullable<bool> EventHandlerChanged { get; set; }

        /// <summary>
        /// The key "eventHandlerIndexChanged" and the path segment "EventHandlerIndexChanged"
        /// differ only in the case of the first letter, which is the same relation every other flag
        /// has except LogIn.
        /// </summary>
        [DataMember(Name = "eventHandlerIndexChanged", IsRequired = false, Order = 15, EmitDefaultValue = false)]
        [JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "EventHandlerIndexChanged", DefaultValue = true)]
        [JsonMapping("ServerJson", "$.MFServer.EnabledEvents.EventHandlerIndexChanged", JsonListMappingMode.REPLACE)]
        public Nullable<bool> EventHandlerIndexChanged { get; set; }

        /// <summary>
        /// Keys and paths are written out as literals with no shared constant, so the common
        /// EnabledEvents path prefix appears separately in all 86 mappings.
        /// </summary>
        [DataMember(Name = "eventLogCleared", IsRequired = false, Order = 16, EmitDefaultValue = false)]
        [JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "EventLogCleared", DefaultValue = true)]
        [JsonMapping("ServerJson", "$.MFServer.EnabledEvents.EventLogCleared", JsonListMappingMode.REPLACE)]
        public Nullable<bool> EventLogCleared { get; set; }

        /// <summary>
        /// EventLogExported at Order 17 follows EventLogCleared, so these two log-related keys are
        /// written next to each other.
        /// </summary>
        [DataMember(Name = "eventLogExported", IsRequired = false, Order = 17, EmitDefaultValue = false)]
        [JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "EventLogExported", DefaultValue = true)]
        [JsonMapping("ServerJson", "$.MFServer.EnabledEvents.EventLogExported", JsonListMappingMode.REPLACE)]
        public Nullable<bool> EventLogExported { get; set; }

        /// <summary>
        /// FileAccessed at Order 18 is followed by PublicLinkFileDownloaded at 19, apart from the
        /// other public-link flags at Orders 43 to 45. Output position comes from the Order values,
        /// not from grouping by name.
        /// </summary>
        [DataMember(Name = "fileAccessed", IsRequired = false, Order = 18, EmitDefaultValue = false)]
        [JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "FileAccessed", DefaultValue = true)]
        [JsonMapping("ServerJson", "$.MFServer.EnabledEvents.FileAccessed", JsonListMappingMode.REPLACE)]
        public Nullable<bool> FileAccessed { get; set; }

        [DataMember(Name = "publicLinkFileDownloaded", IsRequired = false, Order = 19, EmitDefaultValue = false)]
        [JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "PublicLinkFileDownloaded", DefaultValue = true)]
        [JsonMapping("ServerJson", "$.MFServer.EnabledEvents.PublicLinkFileDownloaded", JsonListMappingMode.REPLACE)]
        public Nullable<bool> PublicLinkFileDownloaded { get; set; }

        /// <summary>
        /// FreeRequest at Order 20 is unrelated in position to CheckInRequest at Order 1; only
        /// their Order numbers decide where each is written.
        /// </summary>
        [DataMember(Name = "freeRequest", IsRequired = false, Order = 20, EmitDefaultValue = false)]
        [JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "FreeRequest", DefaultValue = true)]
        [JsonMapping("ServerJson", "$.MFServer.EnabledEvents.FreeRequest", JsonListMappingMode.REPLACE)]
        public Nullable<bool> FreeRequest { get; set; }

        /// <summary>
        /// MultipleUserGroupsDeleted (Order 21) is a separate key and path from UserGroupDeleted
        /// (Order 50), and setting one has no effect on the other.
        /// </summary>
        [DataMember(Name = "multipleUserGroupsDeleted", IsRequired = false, Order = 21, EmitDefaultValue = false)]
        [JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "MultipleUserGroupsDeleted", DefaultValue = true)]
        [JsonMapping("ServerJson", "$.MFServer.EnabledEvents.MultipleUserGroupsDeleted", JsonListMappingMode.REPLACE)]
        public Nullable<bool> MultipleUserGroupsDeleted { get; set; }

        /// <summary>
        /// Only the first letter of the property name is lowered in the key, so "ACL" stays
        /// upper-case in "namedACLCreated". Data-contract keys are case-sensitive, so input using
        /// "namedAclCreated" would not match and the flag would stay null.
        /// </summary>
        [DataMember(Name = "namedACLCreated", IsRequired = false, Order = 22, EmitDefaultValue = false)]
        [JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "NamedACLCreated", DefaultValue = true)]
        [JsonMapping("ServerJson", "$.MFServer.EnabledEvents.NamedACLCreated", JsonListMappingMode.REPLACE)]
        public Nullable<bool> NamedACLCreated { get; set; }

        [DataMember(Name = "namedACLDeleted", IsRequired = false, Order = 23, EmitDefaultValue = false)]
        [JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "NamedACLDeleted", DefaultValue = true)]
        [JsonMapping("ServerJson", "$.MFServer.EnabledEvents.NamedACLDeleted", JsonListMappingMode.REPLACE)]
        public Nullable<bool> NamedACLDeleted { get; set; }

        [DataMember(Name = "namedACLChanged", IsRequired = false, Order = 24, EmitDefaultValue = false)]
        [JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "NamedACLChanged", DefaultValue = true)]
        [JsonMapping("ServerJson", "$.MFServer.EnabledEvents.NamedACLChanged", JsonListMappingMode.REPLACE)]
        public Nullable<bool> NamedACLChanged { get; set; }

        /// <summary>
        /// CheckIn, CheckOut and UndoCheckOut take Orders 25 to 27, apart from CheckInRequest. A
        /// stored "checkIn" value fills only CheckIn, since "checkInRequest" is a distinct key.
        /// </summary>
        [DataMember(Name = "checkIn", IsRequired = false, Order = 25, EmitDefaultValue = false)]
        [JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "CheckIn", DefaultValue = true)]
        [JsonMapping("ServerJson", "$.MFServer.EnabledEvents.CheckIn", JsonListMappingMode.REPLACE)]
        public Nullable<bool> CheckIn { get; set; }

        [DataMember(Name = "checkOut", IsRequired = false, Order = 26, EmitDefaultValue = false)]
        [JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "CheckOut", DefaultValue = true)]
        [JsonMapping("ServerJson", "$.MFServer.EnabledEvents.CheckOut", JsonListMappingMode.REPLACE)]
        public Nullable<bool> CheckOut { get; set; }

        [DataMember(Name = "undoCheckOut", IsRequired = false, Order = 27, EmitDefaultValue = false)]
        [JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "UndoCheckOut", DefaultValue = true)]
        [JsonMapping("ServerJson", "$.MFServer.EnabledEvents.UndoCheckOut", JsonListMappingMode.REPLACE)]
        public Nullable<bool> UndoCheckOut { get; set; }

        /// <summary>
        /// The document flags run from Order 28 to 31, and DocumentVersionDestroyed follows later
        /// at Order 38, so related keys are not all adjacent in output.
        /// </summary>
        [DataMember(Name = "newDocument", IsRequired = false, Order = 28, EmitDefaultValue = false)]
        [JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "NewDocument", DefaultValue = true)]
        [JsonMapping("ServerJson", "$.MFServer.EnabledEvents.NewDocument", JsonListMappingMode.REPLACE)]
        public Nullable<bool> NewDocument { get; set; }

        [DataMember(Name = "documentDeleted", IsRequired = false, Order = 29, EmitDefaultValue = false)]
        [JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "DocumentDeleted", DefaultValue = true)]
        [JsonMapping("ServerJson", "$.MFServer.EnabledEvents.DocumentDeleted", JsonListMappingMode.REPLACE)]
        public Nullable<bool> DocumentDeleted { get; set; }

        [DataMember(Name = "documentDestroyed", IsRequired = false, Order = 30, EmitDefaultValue = false)]
        [JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "DocumentDestroyed", DefaultValue = true)]
        [JsonMapping("ServerJson", "$.MFServer.EnabledEvents.DocumentDestroyed", JsonListMappingMode.REPLACE)]
        public Nullable<bool> DocumentDestroyed { get; set; }

        [DataMember(Name = "documentChanged", IsRequired = false, Order = 31, EmitDefaultValue = false)]
        [JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "DocumentChanged", DefaultValue = true)]
        [JsonMapping("ServerJson", "$.MFServer.EnabledEvents.DocumentChanged", JsonListMappingMode.REPLACE)]
        public Nullable<bool> DocumentChanged { get; set; }

        /// <summary>
        /// MatchNotificationFilter follows the same attribute pattern; its Order 32 places it
        /// between the document flags and Rollback.
        /// </summary>
        [DataMember(Name = "matchNotificationFilter", IsRequired = false, Order = 32, EmitDefaultValue = false)]
        [JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "MatchNotificationFilter", DefaultValue = true)]
        [JsonMapping("ServerJson", "$.MFServer.EnabledEvents.MatchNotificationFilter", JsonListMappingMode.REPLACE)]
        public Nullable<bool> MatchNotificationFilter { get; set; }

        /// <summary>
        /// Rollback's key is the single lower-cased word "rollback", and its path ends in
        /// "Rollback".
        /// </summary>
        [DataMember(Name = "rollback", IsRequired = false, Order = 33, EmitDefaultValue = false)]
        [JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "Rollback", DefaultValue = true)]
        [JsonMapping("ServerJson", "$.MFServer.EnabledEvents.Rollback", JsonListMappingMode.REPLACE)]
        public Nullable<bool> Rollback { get; set; }

        /// <summary>
        /// ObjectTypeChanged is declared and numbered before ObjectTypeCreated and
        /// ObjectTypeDeleted, unlike the created-deleted-changed sequence used elsewhere. Since
        /// Order follows declaration, output follows it too.
        /// </summary>
        [DataMember(Name = "objectTypeChanged", IsRequired = false, Order = 34, EmitDefaultValue = false)]
        [JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "ObjectTypeChanged", DefaultValue = true)]
        [JsonMapping("ServerJson", "$.MFServer.EnabledEvents.ObjectTypeChanged", JsonListMappingMode.REPLACE)]
        public Nullable<bool> ObjectTypeChanged { get; set; }

        [DataMember(Name = "objectTypeCreated", IsRequired = false, Order = 35, EmitDefaultValue = false)]
        [JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "ObjectTypeCreated", DefaultValue = true)]
        [JsonMapping("ServerJson", "$.MFServer.EnabledEvents.ObjectTypeCreated", JsonListMappingMode.REPLACE)]
        public Nullable<bool> ObjectTypeCreated { get; set; }

        [DataMember(Name = "objectTypeDeleted", IsRequired = false, Order = 36, EmitDefaultValue = false)]
        [JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "ObjectTypeDeleted", DefaultValue = true)]
        [JsonMapping("ServerJson", "$.MFServer.EnabledEvents.ObjectTypeDeleted", JsonListMappingMode.REPLACE)]
        public Nullable<bool> ObjectTypeDeleted { get; set; }

        /// <summary>
        /// ObjectUndeleted at Order 37 is separate from ValueListItemUndeleted at Order 62; each
        /// has its own key and path.
        /// </summary>
        [DataMember(Name = "objectUndeleted", IsRequired = false, Order = 37, EmitDefaultValue = false)]
        [JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "ObjectUndeleted", DefaultValue = true)]
        [JsonMapping("ServerJson", "$.MFServer.EnabledEvents.ObjectUndeleted", JsonListMappingMode.REPLACE)]
        public Nullable<bool> ObjectUndeleted { get; set; }

        [DataMember(Name = "documentVersionDestroyed", IsRequired = false, Order = 38, EmitDefaultValue = false)]
        [JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "DocumentVersionDestroyed", DefaultValue = true)]
        [JsonMapping("ServerJson", "$.MFServer.EnabledEvents.DocumentVersionDestroyed", JsonListMappingMode.REPLACE)]
        public Nullable<bool> DocumentVersionDestroyed { get; set; }

        /// <summary>
        /// The key "licensePrevents21CFRPart11" keeps the digits and capitals of the property name.
        /// Only its first letter differs in case from the prefix and path segment.
        /// </summary>
        [DataMember(Name = "licensePrevents21CFRPart11", IsRequired = false, Order = 39, EmitDefaultValue = false)]
        [JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "LicensePrevents21CFRPart11", DefaultValue = true)]
        [JsonMapping("ServerJson", "$.MFServer.EnabledEvents.LicensePrevents21CFRPart11", JsonListMappingMode.REPLACE)]
        public Nullable<bool> LicensePrevents21CFRPart11 { get; set; }

        [DataMember(Name = "propertyDefCreated", IsRequired = false, Order = 40, EmitDefaultValue = false)]
        [JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "PropertyDefCreated", DefaultValue = true)]
        [JsonMapping("ServerJson", "$.MFServer.EnabledEvents.PropertyDefCreated", JsonListMappingMode.REPLACE)]
        public Nullable<bool> PropertyDefCreated { get; set; }

        /// <summary>
        /// The key, resource prefix and path all end in "Ex", so input keyed "propertyDefDeleted"
        /// would match nothing and this flag would stay null.
        /// </summary>
        [DataMember(Name = "propertyDefDeletedEx", IsRequired = false, Order = 41, EmitDefaultValue = false)]
        [JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "PropertyDefDeletedEx", DefaultValue = true)]
        [JsonMapping("ServerJson", "$.MFServer.EnabledEvents.PropertyDefDeletedEx", JsonListMappingMode.REPLACE)]
        public Nullable<bool> PropertyDefDeletedEx { get; set; }

        [DataMember(Name = "propertyDefChanged", IsRequired = false, Order = 42, EmitDefaultValue = false)]
        [JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "PropertyDefChanged", DefaultValue = true)]
        [JsonMapping("ServerJson", "$.MFServer.EnabledEvents.PropertyDefChanged", JsonListMappingMode.REPLACE)]
        public Nullable<bool> PropertyDefChanged { get; set; }

        /// <summary>
        /// PublicLinkAccessed, PublicLinkCreated and PublicLinkDeleted take Orders 43 to 45.
        /// </summary>
        [DataMember(Name = "publicLinkAccessed", IsRequired = false, Order = 43, EmitDefaultValue = false)]
        [JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "PublicLinkAccessed", DefaultValue = true)]
        [JsonMapping("ServerJson", "$.MFServer.EnabledEvents.PublicLinkAccessed", JsonListMappingMode.REPLACE)]
        public Nullable<bool> PublicLinkAccessed { get; set; }

        [DataMember(Name = "publicLinkCreated", IsRequired = false, Order = 44, EmitDefaultValue = false)]
        [JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "PublicLinkCreated", DefaultValue = true)]
        [JsonMapping("ServerJson", "$.MFServer.EnabledEvents.PublicLinkCreated", JsonListMappingMode.REPLACE)]
        public Nullable<bool> PublicLinkCreated { get; set; }

        [DataMember(Name = "publicLinkDeleted", IsRequired = false, Order = 45, EmitDefaultValue = false)]
        [JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "PublicLinkDeleted", DefaultValue = true)]
        [JsonMapping("ServerJson", "$.MFServer.EnabledEvents.PublicLinkDeleted", JsonListMappingMode.REPLACE)]
        public Nullable<bool> PublicLinkDeleted { get; set; }

        /// <summary>
        /// "UserAccoundAdded" is used as it stands in the key, prefix and path alike. Changing it
        /// in one place only would split them; for example, changing just Name would leave stored
        /// "userAccoundAdded" values unread.
        /// </summary>
        [DataMember(Name = "userAccoundAdded", IsRequired = false, Order = 46, EmitDefaultValue = false)]
        [JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "UserAccoundAdded", DefaultValue = true)]
        [JsonMapping("ServerJson", "$.MFServer.EnabledEvents.UserAccoundAdded", JsonListMappingMode.REPLACE)]
        public Nullable<bool> UserAccoundAdded { get; set; }

        /// <summary>
        /// UserAccountDeleted and UserAccountChanged, at Orders 47 and 48, spell their stem
        /// differently from the flag above, so the three user-account keys do not share one common
        /// prefix.
        /// </summary>
        [DataMember(Name = "userAccountDeleted", IsRequired = false, Order = 47, EmitDefaultValue = false)]
        [JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "UserAccountDeleted", DefaultValue = true)]
        [JsonMapping("ServerJson", "$.MFServer.EnabledEvents.UserAccountDeleted", JsonListMappingMode.REPLACE)]
        public Nullable<bool> UserAccountDeleted { get; set; }

        [DataMember(Name = "userAccountChanged", IsRequired = false, Order = 48, EmitDefaultValue = false)]
        [JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "UserAccountChanged", DefaultValue = true)]
        [JsonMapping("ServerJson", "$.MFServer.EnabledEvents.UserAccountChanged", JsonListMappingMode.REPLACE)]
        public Nullable<bool> UserAccountChanged { get; set; }

        /// <summary>
        /// The user-group flags take Orders 49 to 53. The two member flags at 52 and 53 cover
        /// membership, separately from the group's own created, deleted and changed flags.
        /// </summary>
        [DataMember(Name = "userGroupAdded", IsRequired = false, Order = 49, EmitDefaultValue = false)]
        [JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "UserGroupAdded", DefaultValue = true)]
        [JsonMapping("ServerJson", "$.MFServer.EnabledEvents.UserGroupAdded", JsonListMappingMode.REPLACE)]
        public Nullable<bool> UserGroupAdded { get; set; }

        [DataMember(Name = "userGroupDeleted", IsRequired = false, Order = 50, EmitDefaultValue = false)]
        [JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "UserGroupDeleted", DefaultValue = true)]
        [JsonMapping("ServerJson", "$.MFServer.EnabledEvents.UserGroupDeleted", JsonListMappingMode.REPLACE)]
        public Nullable<bool> UserGroupDeleted { get; set; }

        [DataMember(Name = "userGroupChanged", IsRequired = false, Order = 51, EmitDefaultValue = false)]
        [JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "UserGroupChanged", DefaultValue = true)]
        [JsonMapping("ServerJson", "$.MFServer.EnabledEvents.UserGroupChanged", JsonListMappingMode.REPLACE)]
        public Nullable<bool> UserGroupChanged { get; set; }

        [DataMember(Name = "userGroupMemberAdded", IsRequired = false, Order = 52, EmitDefaultValue = false)]
        [JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "UserGroupMemberAdded", DefaultValue = true)]
        [JsonMapping("ServerJson", "$.MFServer.EnabledEvents.UserGroupMemberAdded", JsonListMappingMode.REPLACE)]
        public Nullable<bool> UserGroupMemberAdded { get; set; }

        [DataMember(Name = "userGroupMemberRemoved", IsRequired = false, Order = 53, EmitDefaultValue = false)]
        [JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "UserGroupMemberRemoved", DefaultValue = true)]
        [JsonMapping("ServerJson", "$.MFServer.EnabledEvents.UserGroupMemberRemoved", JsonListMappingMode.REPLACE)]
        public Nullable<bool> UserGroupMemberRemoved { get; set; }

        /// <summary>
        /// LogIn is the only flag whose key is not its property name with the first letter lowered:
        /// the key is the all-lower-case "login", while the prefix and path use "LogIn". Input must
        /// use "login", because a "logIn" key would go unmatched and leave the flag null.
        /// </summary>
        [DataMember(Name = "login", IsRequired = false, Order = 54, EmitDefaultValue = false)]
        [JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "LogIn", DefaultValue = true)]
        [JsonMapping("ServerJson", "$.MFServer.EnabledEvents.LogIn", JsonListMappingMode.REPLACE)]
        public Nullable<bool> LogIn { get; set; }

        /// <summary>
        /// LogOut's key "logOut" follows the usual pattern, so the two login-related keys differ in
        /// casing style from each other.
        /// </summary>
        [DataMember(Name = "logOut", IsRequired = false, Order = 55, EmitDefaultValue = false)]
        [JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "LogOut", DefaultValue = true)]
        [JsonMapping("ServerJson", "$.MFServer.EnabledEvents.LogOut", JsonListMappingMode.REPLACE)]
        public Nullable<bool> LogOut { get; set; }

        /// <summary>
        /// The value-list flags span Orders 56 to 62. The item flags add ValueListItemUndeleted,
        /// which the list-level flags do not have.
        /// </summary>
        [DataMember(Name = "valueListCreated", IsRequired = false, Order = 56, EmitDefaultValue = false)]
        [JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "ValueListCreated", DefaultValue = true)]
        [JsonMapping("ServerJson", "$.MFServer.EnabledEvents.ValueListCreated", JsonListMappingMode.REPLACE)]
        public Nullable<bool> ValueListCreated { get; set; }

        [DataMember(Name = "valueListDeleted", IsRequired = false, Order = 57, EmitDefaultValue = false)]
        [JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "ValueListDeleted", DefaultValue = true)]
        [JsonMapping("ServerJson", "$.MFServer.EnabledEvents.ValueListDeleted", JsonListMappingMode.REPLACE)]
        public Nullable<bool> ValueListDeleted { get; set; }

        [DataMember(Name = "valueListChanged", IsRequired = false, Order = 58, EmitDefaultValue = false)]
        [JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "ValueListChanged", DefaultValue = true)]
        [JsonMapping("ServerJson", "$.MFServer.EnabledEvents.ValueListChanged", JsonListMappingMode.REPLACE)]
        public Nullable<bool> ValueListChanged { get; set; }

        [DataMember(Name = "valueListItemCreated", IsRequired = false, Order = 59, EmitDefaultValue = false)]
        [JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "ValueListItemCreated", DefaultValue = true)]
        [JsonMapping("ServerJson", "$.MFServer.EnabledEvents.ValueListItemCreated", JsonListMappingMode.REPLACE)]
        public Nullable<bool> ValueListItemCreated { get; set; }

        [DataMember(Name = "valueListItemDeleted", IsRequired = false, Order = 60, EmitDefaultValue = false)]
        [JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "ValueListItemDeleted", DefaultValue = true)]
        [JsonMapping("ServerJson", "$.MFServer.EnabledEvents.ValueListItemDeleted", JsonListMappingMode.REPLACE)]
        public Nullable<bool> ValueListItemDeleted { get; set; }

        [DataMember(Name = "valueListItemChanged", IsRequired = false, Order = 61, EmitDefaultValue = false)]
        [JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "ValueListItemChanged", DefaultValue = true)]
        [JsonMapping("ServerJson", "$.MFServer.EnabledEvents.ValueListItemChanged", JsonListMappingMode.REPLACE)]
        public Nullable<bool> ValueListItemChanged { get; set; }

        [DataMember(Name = "valueListItemUndeleted", IsRequired = false, Order = 62, EmitDefaultValue = false)]
        [JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "ValueListItemUndeleted", DefaultValue = true)]
        [JsonMapping("ServerJson", "$.MFServer.EnabledEvents.ValueListItemUndeleted", JsonListMappingMode.REPLACE)]
        public Nullable<bool> ValueListItemUndeleted { get; set; }

        /// <summary>
        /// The application flags at Orders 63 to 67 happen to be declared in alphabetical order, so
        /// their keys come out alphabetically as well as by Order.
        /// </summary>
        [DataMember(Name = "applicationDisabled", IsRequired = false, Order = 63, EmitDefaultValue = false)]
        [JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "ApplicationDisabled", DefaultValue = true)]
        [JsonMapping("ServerJson", "$.MFServer.EnabledEvents.ApplicationDisabled", JsonListMappingMode.REPLACE)]
        public Nullable<bool> ApplicationDisabled { get; set; }

        [DataMember(Name = "applicationEnabled", IsRequired = false, Order = 64, EmitDefaultValue = false)]
        [JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "ApplicationEnabled", DefaultValue = true)]
        [JsonMapping("ServerJson", "$.MFServer.EnabledEvents.ApplicationEnabled", JsonListMappingMode.REPLACE)]
        public Nullable<bool> ApplicationEnabled { get; set; }

        [DataMember(Name = "applicationInstalled", IsRequired = false, Order = 65, EmitDefaultValue = false)]
        [JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "ApplicationInstalled", DefaultValue = true)]
        [JsonMapping("ServerJson", "$.MFServer.EnabledEvents.ApplicationInstalled", JsonListMappingMode.REPLACE)]
        public Nullable<bool> ApplicationInstalled { get; set; }

        [DataMember(Name = "applicationLicenseChanged", IsRequired = false, Order = 66, EmitDefaultValue = false)]
        [JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "ApplicationLicenseChanged", DefaultValue = true)]
        [JsonMapping("ServerJson", "$.MFServer.EnabledEvents.ApplicationLicenseChanged", JsonListMappingMode.REPLACE)]
        public Nullable<bool> ApplicationLicenseChanged { get; set; }

        [DataMember(Name = "applicationUninstalled", IsRequired = false, Order = 67, EmitDefaultValue = false)]
        [JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "ApplicationUninstalled", DefaultValue = true)]
        [JsonMapping("ServerJson", "$.MFServer.EnabledEvents.ApplicationUninstalled", JsonListMappingMode.REPLACE)]
        public Nullable<bool> ApplicationUninstalled { get; set; }

        /// <summary>
        /// BackupCompleted (68) comes before BackupStarted (69), and ContentPackageImportCompleted
        /// (73) before ContentPackageImportStarted (74). Output follows these numbers, not any
        /// sequence the names suggest.
        /// </summary>
        [DataMember(Name = "backupCompleted", IsRequired = false, Order = 68, EmitDefaultValue = false)]
        [JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "BackupCompleted", DefaultValue = true)]
        [JsonMapping("ServerJson", "$.MFServer.EnabledEvents.BackupCompleted", JsonListMappingMode.REPLACE)]
        public Nullable<bool> BackupCompleted { get; set; }

        [DataMember(Name = "backupStarted", IsRequired = false, Order = 69, EmitDefaultValue = false)]
        [JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "BackupStarted", DefaultValue = true)]
        [JsonMapping("ServerJson", "$.MFServer.EnabledEvents.BackupStarted", JsonListMappingMode.REPLACE)]
        public Nullable<bool> BackupStarted { get; set; }

        /// <summary>
        /// "ContentPackageExporeted" is used as it stands in the key, prefix and path. It must stay
        /// identical in all three for stored values to keep matching.
        /// </summary>
        [DataMember(Name = "contentPackageExporeted", IsRequired = false, Order = 70, EmitDefaultValue = false)]
        [JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "ContentPackageExporeted", DefaultValue = true)]
        [JsonMapping("ServerJson", "$.MFServer.EnabledEvents.ContentPackageExporeted", JsonListMappingMode.REPLACE)]
        public Nullable<bool> ContentPackageExporeted { get; set; }

        [DataMember(Name = "vaultCreated", IsRequired = false, Order = 71, EmitDefaultValue = false)]
        [JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "VaultCreated", DefaultValue = true)]
        [JsonMapping("ServerJson", "$.MFServer.EnabledEvents.VaultCreated", JsonListMappingMode.REPLACE)]
        public Nullable<bool> VaultCreated { get; set; }

        /// <summary>
        /// VaultCreatesAsCopyOfVault at Order 72 sits between VaultCreated and the content-package
        /// import flags, so vault-level keys are interleaved with package keys in output.
        /// </summary>
        [DataMember(Name = "vaultCreatesAsCopyOfVault", IsRequired = false, Order = 72, EmitDefaultValue = false)]
        [JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "VaultCreatesAsCopyOfVault", DefaultValue = true)]
        [JsonMapping("ServerJson", "$.MFServer.EnabledEvents.VaultCreatesAsCopyOfVault", JsonListMappingMode.REPLACE)]
        public Nullable<bool> VaultCreatesAsCopyOfVault { get; set; }

        [DataMember(Name = "contentPackageImportCompleted", IsRequired = false, Order = 73, EmitDefaultValue = false)]
        [JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "ContentPackageImportCompleted", DefaultValue = true)]
        [JsonMapping("ServerJson", "$.MFServer.EnabledEvents.ContentPackageImportCompleted", JsonListMappingMode.REPLACE)]
        public Nullable<bool> ContentPackageImportCompleted { get; set; }

        [DataMember(Name = "contentPackageImportStarted", IsRequired = false, Order = 74, EmitDefaultValue = false)]
        [JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "ContentPackageImportStarted", DefaultValue = true)]
        [JsonMapping("ServerJson", "$.MFServer.EnabledEvents.ContentPackageImportStarted", JsonListMappingMode.REPLACE)]
        public Nullable<bool> ContentPackageImportStarted { get; set; }

        [DataMember(Name = "restoreFromBackupCompleted", IsRequired = false, Order = 75, EmitDefaultValue = false)]
        [JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "RestoreFromBackupCompleted", DefaultValue = true)]
        [JsonMapping("ServerJson", "$.MFServer.EnabledEvents.RestoreFromBackupCompleted", JsonListMappingMode.REPLACE)]
        public Nullable<bool> RestoreFromBackupCompleted { get; set; }

        /// <summary>
        /// SettingsChanged and VaultVariableChanged (Orders 76 and 77) are the last flags before
        /// the workflow block.
        /// </summary>
        [DataMember(Name = "settingsChanged", IsRequired = false, Order = 76, EmitDefaultValue = false)]
        [JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "SettingsChanged", DefaultValue = true)]
        [JsonMapping("ServerJson", "$.MFServer.EnabledEvents.SettingsChanged", JsonListMappingMode.REPLACE)]
        public Nullable<bool> SettingsChanged { get; set; }

        [DataMember(Name = "vaultVariableChanged", IsRequired = false, Order = 77, EmitDefaultValue = false)]
        [JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "VaultVariableChanged", DefaultValue = true)]
        [JsonMapping("ServerJson", "$.MFServer.EnabledEvents.VaultVariableChanged", JsonListMappingMode.REPLACE)]
        public Nullable<bool> VaultVariableChanged { get; set; }

        /// <summary>
        /// The workflow flags fill Orders 78 to 86 and close the class. A flag appended after them
        /// would take Order 87 to keep the sequence free of ties.
        /// </summary>
        [DataMember(Name = "workflowCreated", IsRequired = false, Order = 78, EmitDefaultValue = false)]
        [JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "WorkflowCreated", DefaultValue = true)]
        [JsonMapping("ServerJson", "$.MFServer.EnabledEvents.WorkflowCreated", JsonListMappingMode.REPLACE)]
        public Nullable<bool> WorkflowCreated { get; set; }

        [DataMember(Name = "workflowDeleted", IsRequired = false, Order = 79, EmitDefaultValue = false)]
        [JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "WorkflowDeleted", DefaultValue = true)]
        [JsonMapping("ServerJson", "$.MFServer.EnabledEvents.WorkflowDeleted", JsonListMappingMode.REPLACE)]
        public Nullable<bool> WorkflowDeleted { get; set; }

        [DataMember(Name = "workflowChanged", IsRequired = false, Order = 80, EmitDefaultValue = false)]
        [JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "WorkflowChanged", DefaultValue = true)]
        [JsonMapping("ServerJson", "$.MFServer.EnabledEvents.WorkflowChanged", JsonListMappingMode.REPLACE)]
        public Nullable<bool> WorkflowChanged { get; set; }

        /// <summary>
        /// The workflow-state flags (81 to 83) and the state-transition flags (84 to 86) repeat the
        /// created/deleted/changed order, each with its own independent key.
        /// </summary>
        [DataMember(Name = "workflowStateCreated", IsRequired = false, Order = 81, EmitDefaultValue = false)]
        [JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "WorkflowStateCreated", DefaultValue = true)]
        [JsonMapping("ServerJson", "$.MFServer.EnabledEvents.WorkflowStateCreated", JsonListMappingMode.REPLACE)]
        public Nullable<bool> WorkflowStateCreated { get; set; }

        [DataMember(Name = "workflowStateDeleted", IsRequired = false, Order = 82, EmitDefaultValue = false)]
        [JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "WorkflowStateDeleted", DefaultValue = true)]
        [JsonMapping("ServerJson", "$.MFServer.EnabledEvents.WorkflowStateDeleted", JsonListMappingMode.REPLACE)]
        public Nullable<bool> WorkflowStateDeleted { get; set; }

        [DataMember(Name = "workflowStateChanged", IsRequired = false, Order = 83, EmitDefaultValue = false)]
        [JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "WorkflowStateChanged", DefaultValue = true)]
        [JsonMapping("ServerJson", "$.MFServer.EnabledEvents.WorkflowStateChanged", JsonListMappingMode.REPLACE)]
        public Nullable<bool> WorkflowStateChanged { get; set; }

        [DataMember(Name = "workflowStateTransitionCreated", IsRequired = false, Order = 84, EmitDefaultValue = false)]
        [JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "WorkflowStateTransitionCreated", DefaultValue = true)]
        [JsonMapping("ServerJson", "$.MFServer.EnabledEvents.WorkflowStateTransitionCreated", JsonListMappingMode.REPLACE)]
        public Nullable<bool> WorkflowStateTransitionCreated { get; set; }

        [DataMember(Name = "workflowStateTransitionDeleted", IsRequired = false, Order = 85, EmitDefaultValue = false)]
        [JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "WorkflowStateTransitionDeleted", DefaultValue = true)]
        [JsonMapping("ServerJson", "$.MFServer.EnabledEvents.WorkflowStateTransitionDeleted", JsonListMappingMode.REPLACE)]
        public Nullable<bool> WorkflowStateTransitionDeleted { get; set; }

        /// <summary>
        /// All 86 flags start null and null is never emitted, so a newly created EventTypesNode
        /// serializes to an object with no keys at all, which in JSON is {}.
        /// </summary>
        [DataMember(Name = "workflowStateTransitionChanged", IsRequired = false, Order = 86, EmitDefaultValue = false)]
        [JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "WorkflowStateTransitionChanged", DefaultValue = true)]
        [JsonMapping("ServerJson", "$.MFServer.EnabledEvents.WorkflowStateTransitionChanged", JsonListMappingMode.REPLACE)]
        public Nullable<bool> WorkflowStateTransitionChanged { get; set; }
    }
}
