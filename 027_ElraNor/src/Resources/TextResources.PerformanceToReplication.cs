/*
 * Supplies localized display text as static read-only string properties, grouped by key prefix
 * into performance telemetry, properties, property definition events, public link events, object
 * type hierarchies and replication settings. Each getter passes a literal key identical to its own
 * property name, together with the class's resourceCulture field, to ResourceManager.GetString.
 * That call picks the text from the resource set for that culture and falls back to parent and
 * neutral cultures when needed. Nothing is cached in these getters, so every read repeats the
 * lookup and a culture change shows up on the next access. Most settings come as a __Label and
 * __HelpText pair, and a few collections add a __ChildLabel key.
 */
namespace ElraNor.Resources {
    internal partial class TextResources {
        
        /// <summary>
        /// The property name and the key literal are kept identical, but only the literal matters
        /// at run time. ResourceManager matches names case-sensitively unless its IgnoreCase flag
        /// is set. When no resource set along the culture chain holds the key, it returns null
        /// rather than throwing, so a mismatched literal shows up as a null label instead of a
        /// build error.
        /// </summary>
        internal static string Performance_Telemetry_Task_LiveValues_VaultDbAccessCommandsInCache__Label {
            get {
                // resourceCulture is handed over on every call. When it is null, ResourceManager
                // uses the calling thread's CurrentUICulture, so the same property can return
                // different text on threads with different UI cultures.
                return ResourceManager.GetString("Performance_Telemetry_Task_LiveValues_VaultDbAccessCommandsInCache__Label", resourceCulture);
            }
        }
        
        /// <summary>
        /// The HelpText and Label for one counter are separate keys, each looked up on its own. One
        /// can resolve while the other comes back null if only one of them exists in any resource
        /// set on the fallback chain.
        /// </summary>
        internal static string Performance_Telemetry_Task_LiveValues_VaultDbAccessCommandsOpened__HelpText {
            get {
                // Lookup follows culture fallback. For example, with a culture of de-AT the
                // ResourceManager tries the de-AT resources, then de, then the neutral resources,
                // and returns the first value it finds for this exact key.
                return ResourceManager.GetString("Performance_Telemetry_Task_LiveValues_VaultDbAccessCommandsOpened__HelpText", resourceCulture);
            }
        }
        
        /// <summary>
        /// Reads the caption for the same counter whose help text is read just above. Because the
        /// getters share no state, the order in which callers read them does not matter.
        /// </summary>
        internal static string Performance_Telemetry_Task_LiveValues_VaultDbAccessCommandsOpened__Label {
            get {
                return ResourceManager.GetString("Performance_Telemetry_Task_LiveValues_VaultDbAccessCommandsOpened__Label", resourceCulture);
            }
        }
        
        /// <summary>
        /// This key and the SessionsOpened keys below differ only by a trailing "ed". When a getter
        /// is copied to make a new one, the property name and the literal both have to change, or
        /// the new property silently returns the old text.
        /// </summary>
        internal static string Performance_Telemetry_Task_LiveValues_VaultDbAccessSessionsOpen__HelpText {
            get {
                // ResourceManager.GetString can still throw. It raises
                // MissingManifestResourceException when no usable resource set is found at all,
                // and InvalidOperationException when the named resource exists but is not a
                // string. These getters catch neither.
                return ResourceManager.GetString("Performance_Telemetry_Task_LiveValues_VaultDbAccessSessionsOpen__HelpText", resourceCulture);
            }
        }
        
        internal static string Performance_Telemetry_Task_LiveValues_VaultDbAccessSessionsOpen__Label {
            get {
                return ResourceManager.GetString("Performance_Telemetry_Task_LiveValues_VaultDbAccessSessionsOpen__Label", resourceCulture);
            }
        }
        
        internal static string Performance_Telemetry_Task_LiveValues_VaultDbAccessSessionsOpened__HelpText {
            get {
                return ResourceManager.GetString("Performance_Telemetry_Task_LiveValues_VaultDbAccessSessionsOpened__HelpText", resourceCulture);
            }
        }
        
        /// <summary>
        /// Each call gets a fresh string reference from the ResourceManager's cached resource set.
        /// The getter does no defensive copy and no trimming, so any whitespace stored in the
        /// resource value reaches the caller as is.
        /// </summary>
        internal static string Performance_Telemetry_Task_LiveValues_VaultDbAccessSessionsOpened__Label {
            get {
                return ResourceManager.GetString("Performance_Telemetry_Task_LiveValues_VaultDbAccessSessionsOpened__Label", resourceCulture);
            }
        }
        
        internal static string Performance_Telemetry_Task_LiveValues_VaultDbAccessTransactionsAborted__HelpText {
            get {
                // The key is written as two literals joined with +. Both are constants, so the
                // compiler folds them into the single string
                // "Performance_Telemetry_Task_LiveValues_VaultDbAccessTransactionsAborted__HelpText",
                // and nothing is built at run time. Any edit must keep the joined text equal to
                // the resource name.
                return ResourceManager.GetString("Performance_Telemetry_Task_LiveValues_VaultDbAccessTransactionsAborted__HelpT" +
                        "ext", resourceCulture);
            }
        }
        
        internal static string Performance_Telemetry_Task_LiveValues_VaultDbAccessTransactionsAborted__Label {
            get {
                // Adding an empty literal leaves the key unchanged: "…TransactionsAborted__Label"
                // + "" folds to the same constant as the name written alone. The lookup therefore
                // works exactly like the single-literal getters.
                return ResourceManager.GetString("Performance_Telemetry_Task_LiveValues_VaultDbAccessTransactionsAborted__Label" +
                        "", resourceCulture);
            }
        }
        
        internal static string Performance_Telemetry_Task_LiveValues_VaultDbAccessTransactionsCommitted__HelpText {
            get {
                // Here the split falls inside the word, "__Hel" + "pText". Constant folding
                // happens before the call, so ResourceManager sees the whole
                // "…TransactionsCommitted__HelpText" key, and where the break sits has no effect.
                return ResourceManager.GetString("Performance_Telemetry_Task_LiveValues_VaultDbAccessTransactionsCommitted__Hel" +
                        "pText", resourceCulture);
            }
        }
        
        internal static string Performance_Telemetry_Task_LiveValues_VaultDbAccessTransactionsCommitted__Label {
            get {
                // The parts are "__Lab" + "el", folded into "…TransactionsCommitted__Label". If
                // only one half of a split literal is edited, the key stops matching and the
                // property returns null.
                return ResourceManager.GetString("Performance_Telemetry_Task_LiveValues_VaultDbAccessTransactionsCommitted__Lab" +
                        "el", resourceCulture);
            }
        }
        
        internal static string Performance_Telemetry_Task_LiveValues_VaultDbAccessTransactionsOpen__HelpText {
            get {
                // The trailing + "" adds nothing. The key is exactly
                // "Performance_Telemetry_Task_LiveValues_VaultDbAccessTransactionsOpen__HelpText".
                return ResourceManager.GetString("Performance_Telemetry_Task_LiveValues_VaultDbAccessTransactionsOpen__HelpText" +
                        "", resourceCulture);
            }
        }
        
        internal static string Performance_Telemetry_Task_LiveValues_VaultDbAccessTransactionsOpen__Label {
            // The sibling HelpText getter splits its key and this Label key is one literal. Both
            // forms pass the same kind of compile-time constant, so the difference does not change
            // lookup.
            get {
                return ResourceManager.GetString("Performance_Telemetry_Task_LiveValues_VaultDbAccessTransactionsOpen__Label", resourceCulture);
            }
        }
        
        internal static string Performance_Telemetry_Task_LiveValues_VaultDbAccessTransactionsOpened__HelpText {
            get {
                // Joined, the literal reads "…TransactionsOpened__HelpText". This is distinct from
                // the "…TransactionsOpen__HelpText" key above, so the two resources are
                // independent and can hold different text.
                return ResourceManager.GetString("Performance_Telemetry_Task_LiveValues_VaultDbAccessTransactionsOpened__HelpT" +
                        "ext", resourceCulture);
            }
        }
        
        internal static string Performance_Telemetry_Task_LiveValues_VaultDbAccessTransactionsOpened__Label {
            get {
                return ResourceManager.GetString("Performance_Telemetry_Task_LiveValues_VaultDbAccessTransactionsOpened__Label" +
                        "", resourceCulture);
            }
        }
        
        /// <summary>
        /// The Task_Name entries leave the LiveValues branch of the key path. The getter's shape
        /// stays the same and only the literal changes.
        /// </summary>
        internal static string Performance_Telemetry_Task_Name__HelpText {
            get {
                return ResourceManager.GetString("Performance_Telemetry_Task_Name__HelpText", resourceCulture);
            }
        }
        
        internal static string Performance_Telemetry_Task_Name__Label {
            get {
                return ResourceManager.GetString("Performance_Telemetry_Task_Name__Label", resourceCulture);
            }
        }
        
        /// <summary>
        /// Returns only descriptive text for the reschedule delay setting. No number is read,
        /// parsed or converted to another unit here, since every getter in this class returns a
        /// string.
        /// </summary>
        internal static string Performance_Telemetry_Task_RescheduleDelayInSec__HelpText {
            get {
                return ResourceManager.GetString("Performance_Telemetry_Task_RescheduleDelayInSec__HelpText", resourceCulture);
            }
        }
        
        internal static string Performance_Telemetry_Task_RescheduleDelayInSec__Label {
            get {
                return ResourceManager.GetString("Performance_Telemetry_Task_RescheduleDelayInSec__Label", resourceCulture);
            }
        }
        
        /// <summary>
        /// __ChildLabel is a third key next to Label and HelpText for the Tasks collection. It is
        /// resolved on its own, so a culture can translate the collection caption without
        /// translating the per-item caption, or the reverse.
        /// </summary>
        internal static string Performance_Telemetry_Tasks__ChildLabel {
            get {
                return ResourceManager.GetString("Performance_Telemetry_Tasks__ChildLabel", resourceCulture);
            }
        }
        
        internal static string Performance_Telemetry_Tasks__HelpText {
            get {
                return ResourceManager.GetString("Performance_Telemetry_Tasks__HelpText", resourceCulture);
            }
        }
        
        internal static string Performance_Telemetry_Tasks__Label {
            get {
                return ResourceManager.GetString("Performance_Telemetry_Tasks__Label", resourceCulture);
            }
        }
        
        /// <summary>
        /// The EnabledValues keys, and the DatabaseAccess and ServerCalls keys under them, only
        /// look nested. ResourceManager treats each key as one flat string, so the underscores
        /// carry no structure at lookup time.
        /// </summary>
        internal static string Performance_Telemetry_Tasks_EnabledValues__HelpText {
            get {
                return ResourceManager.GetString("Performance_Telemetry_Tasks_EnabledValues__HelpText", resourceCulture);
            }
        }
        
        internal static string Performance_Telemetry_Tasks_EnabledValues__Label {
            get {
                return ResourceManager.GetString("Performance_Telemetry_Tasks_EnabledValues__Label", resourceCulture);
            }
        }
        
        /// <summary>
        /// An option one level below EnabledValues still needs its own literal. No key here is
        /// built from a parent prefix plus a child name, so renaming the parent group in the
        /// resources means editing each child key too.
        /// </summary>
        internal static string Performance_Telemetry_Tasks_EnabledValues_DatabaseAccess__HelpText {
            get {
                return ResourceManager.GetString("Performance_Telemetry_Tasks_EnabledValues_DatabaseAccess__HelpText", resourceCulture);
            }
        }
        
        internal static string Performance_Telemetry_Tasks_EnabledValues_DatabaseAccess__Label {
            get {
                return ResourceManager.GetString("Performance_Telemetry_Tasks_EnabledValues_DatabaseAccess__Label", resourceCulture);
            }
        }
        
        internal static string Performance_Telemetry_Tasks_EnabledValues_ServerCalls__HelpText {
            get {
                return ResourceManager.GetString("Performance_Telemetry_Tasks_EnabledValues_ServerCalls__HelpText", resourceCulture);
            }
        }
        
        internal static string Performance_Telemetry_Tasks_EnabledValues_ServerCalls__Label {
            get {
                return ResourceManager.GetString("Performance_Telemetry_Tasks_EnabledValues_ServerCalls__Label", resourceCulture);
            }
        }
        
        /// <summary>
        /// This key writes "DB" in capitals, while the LiveValues keys use "Db". With
        /// case-sensitive matching, each literal must keep its own casing exactly as it appears in
        /// the resource file.
        /// </summary>
        internal static string Performance_Telemetry_Tasks_VaultDBWrite__HelpText {
            get {
                return ResourceManager.GetString("Performance_Telemetry_Tasks_VaultDBWrite__HelpText", resourceCulture);
            }
        }
        
        internal static string Performance_Telemetry_Tasks_VaultDBWrite__Label {
            get {
                return ResourceManager.GetString("Performance_Telemetry_Tasks_VaultDBWrite__Label", resourceCulture);
            }
        }
        
        /// <summary>
        /// A getter runs only when something reads the property. Merely declaring the property does
        /// not load the resource, so a bad key in an entry that is never read stays unnoticed.
        /// </summary>
        internal static string Performance_Telemetry_Tasks_VaultLiveValuesReader__HelpText {
            get {
                return ResourceManager.GetString("Performance_Telemetry_Tasks_VaultLiveValuesReader__HelpText", resourceCulture);
            }
        }
        
        internal static string Performance_Telemetry_Tasks_VaultLiveValuesReader__Label {
            get {
                return ResourceManager.GetString("Performance_Telemetry_Tasks_VaultLiveValuesReader__Label", resourceCulture);
            }
        }
        
        /// <summary>
        /// The acronym is part of the key, "Performance_Telemetry_Tasks_VaultRTT__Label" or
        /// "__HelpText". The getter does not expand or format it.
        /// </summary>
        internal static string Performance_Telemetry_Tasks_VaultRTT__HelpText {
            get {
                return ResourceManager.GetString("Performance_Telemetry_Tasks_VaultRTT__HelpText", resourceCulture);
            }
        }
        
        internal static string Performance_Telemetry_Tasks_VaultRTT__Label {
            get {
                return ResourceManager.GetString("Performance_Telemetry_Tasks_VaultRTT__Label", resourceCulture);
            }
        }
        
        /// <summary>
        /// For a top-level group, the key is just the group name followed by the double-underscore
        /// suffix, so "Properties__HelpText" and "Properties__Label" describe the group itself
        /// rather than any setting inside it.
        /// </summary>
        internal static string Properties__HelpText {
            get {
                return ResourceManager.GetString("Properties__HelpText", resourceCulture);
            }
        }
        
        internal static string Properties__Label {
            get {
                return ResourceManager.GetString("Properties__Label", resourceCulture);
            }
        }
        
        /// <summary>
        /// The stored text comes back exactly as written. The getter applies no string.Format, so
        /// any placeholders in the resource value stay unchanged until a caller fills them in.
        /// </summary>
        internal static string Properties_CalculatedPropertyFormat__HelpText {
            get {
                return ResourceManager.GetString("Properties_CalculatedPropertyFormat__HelpText", resourceCulture);
            }
        }
        
        internal static string Properties_CalculatedPropertyFormat__Label {
            get {
                return ResourceManager.GetString("Properties_CalculatedPropertyFormat__Label", resourceCulture);
            }
        }
        
        /// <summary>
        /// The RequiredProperties keys begin a branch that mirrors the VisibleProperties keys
        /// further down: a group label and help text, then an _Enabled pair. Each key is still a
        /// separate literal.
        /// </summary>
        internal static string Properties_RequiredProperties__HelpText {
            get {
                return ResourceManager.GetString("Properties_RequiredProperties__HelpText", resourceCulture);
            }
        }
        
        internal static string Properties_RequiredProperties__Label {
            get {
                return ResourceManager.GetString("Properties_RequiredProperties__Label", resourceCulture);
            }
        }
        
        /// <summary>
        /// The _Enabled suffix is part of the text key only. No boolean is read or stored here, and
        /// the getter gives the same string whatever the setting's value is.
        /// </summary>
        internal static string Properties_RequiredProperties_Enabled__HelpText {
            get {
                return ResourceManager.GetString("Properties_RequiredProperties_Enabled__HelpText", resourceCulture);
            }
        }
        
        internal static string Properties_RequiredProperties_Enabled__Label {
            get {
                return ResourceManager.GetString("Properties_RequiredProperties_Enabled__Label", resourceCulture);
            }
        }
        
        /// <summary>
        /// A missing key yields null, while a resource stored with an empty value yields an empty
        /// string. Callers that check the returned text can therefore see either one, depending on
        /// the resource file.
        /// </summary>
        internal static string Properties_TreatEmptyStringsAsEmptyValues__HelpText {
            get {
                return ResourceManager.GetString("Properties_TreatEmptyStringsAsEmptyValues__HelpText", resourceCulture);
            }
        }
        
        internal static string Properties_TreatEmptyStringsAsEmptyValues__Label {
            get {
                return ResourceManager.GetString("Properties_TreatEmptyStringsAsEmptyValues__Label", resourceCulture);
            }
        }
        
        internal static string Properties_VisibleProperties__HelpText {
            get {
                return ResourceManager.GetString("Properties_VisibleProperties__HelpText", resourceCulture);
            }
        }
        
        internal static string Properties_VisibleProperties__Label {
            get {
                return ResourceManager.GetString("Properties_VisibleProperties__Label", resourceCulture);
            }
        }
        
        internal static string Properties_VisibleProperties_Enabled__HelpText {
            get {
                return ResourceManager.GetString("Properties_VisibleProperties_Enabled__HelpText", resourceCulture);
            }
        }
        
        internal static string Properties_VisibleProperties_Enabled__Label {
            get {
                return ResourceManager.GetString("Properties_VisibleProperties_Enabled__Label", resourceCulture);
            }
        }
        
        /// <summary>
        /// PropDefs sits two levels under Properties in the key path, but the lookup is the same
        /// single GetString call with the full literal.
        /// </summary>
        internal static string Properties_VisibleProperties_PropDefs__HelpText {
            get {
                return ResourceManager.GetString("Properties_VisibleProperties_PropDefs__HelpText", resourceCulture);
            }
        }
        
        internal static string Properties_VisibleProperties_PropDefs__Label {
            get {
                return ResourceManager.GetString("Properties_VisibleProperties_PropDefs__Label", resourceCulture);
            }
        }
        
        /// <summary>
        /// The event-name keys start here with no group prefix. Despite the similar start, they are
        /// independent of the Properties_ keys above, and a shared leading word links no resources
        /// together.
        /// </summary>
        internal static string PropertyDefChanged__HelpText {
            get {
                return ResourceManager.GetString("PropertyDefChanged__HelpText", resourceCulture);
            }
        }
        
        internal static string PropertyDefChanged__Label {
            get {
                return ResourceManager.GetString("PropertyDefChanged__Label", resourceCulture);
            }
        }
        
        internal static string PropertyDefCreated__HelpText {
            get {
                return ResourceManager.GetString("PropertyDefCreated__HelpText", resourceCulture);
            }
        }
        
        internal static string PropertyDefCreated__Label {
            get {
                return ResourceManager.GetString("PropertyDefCreated__Label", resourceCulture);
            }
        }
        
        internal static string PropertyDefDeleted__HelpText {
            get {
                return ResourceManager.GetString("PropertyDefDeleted__HelpText", resourceCulture);
            }
        }
        
        internal static string PropertyDefDeleted__Label {
            get {
                return ResourceManager.GetString("PropertyDefDeleted__Label", resourceCulture);
            }
        }
        
        /// <summary>
        /// This key differs from PropertyDefDeleted only by the "Ex" suffix. The two are separate
        /// resources, so changing one leaves the other untouched.
        /// </summary>
        internal static string PropertyDefDeletedEx__HelpText {
            get {
                return ResourceManager.GetString("PropertyDefDeletedEx__HelpText", resourceCulture);
            }
        }
        
        internal static string PropertyDefDeletedEx__Label {
            get {
                return ResourceManager.GetString("PropertyDefDeletedEx__Label", resourceCulture);
            }
        }
        
        /// <summary>
        /// The PublicLink event keys follow the same Label/HelpText pattern. Each getter passes its
        /// own name as the key, and none of them reads the others.
        /// </summary>
        internal static string PublicLinkAccessed__HelpText {
            get {
                return ResourceManager.GetString("PublicLinkAccessed__HelpText", resourceCulture);
            }
        }
        
        internal static string PublicLinkAccessed__Label {
            get {
                return ResourceManager.GetString("PublicLinkAccessed__Label", resourceCulture);
            }
        }
        
        internal static string PublicLinkCreated__HelpText {
            get {
                return ResourceManager.GetString("PublicLinkCreated__HelpText", resourceCulture);
            }
        }
        
        internal static string PublicLinkCreated__Label {
            get {
                return ResourceManager.GetString("PublicLinkCreated__Label", resourceCulture);
            }
        }
        
        internal static string PublicLinkDeleted__HelpText {
            get {
                return ResourceManager.GetString("PublicLinkDeleted__HelpText", resourceCulture);
            }
        }
        
        internal static string PublicLinkDeleted__Label {
            get {
                return ResourceManager.GetString("PublicLinkDeleted__Label", resourceCulture);
            }
        }
        
        internal static string PublicLinkFileDownloaded__HelpText {
            get {
                return ResourceManager.GetString("PublicLinkFileDownloaded__HelpText", resourceCulture);
            }
        }
        
        internal static string PublicLinkFileDownloaded__Label {
            get {
                return ResourceManager.GetString("PublicLinkFileDownloaded__Label", resourceCulture);
            }
        }
        
        /// <summary>
        /// The RealObjectTypeHierarchies keys run from the group caption through AdvancedSettings
        /// down to per-hierarchy fields. All are looked up flatly by full key.
        /// </summary>
        internal static string RealObjectTypeHierarchies__HelpText {
            get {
                return ResourceManager.GetString("RealObjectTypeHierarchies__HelpText", resourceCulture);
            }
        }
        
        internal static string RealObjectTypeHierarchies__Label {
            get {
                return ResourceManager.GetString("RealObjectTypeHierarchies__Label", resourceCulture);
            }
        }
        
        internal static string RealObjectTypeHierarchies_AdvancedSettings__HelpText {
            get {
                return ResourceManager.GetString("RealObjectTypeHierarchies_AdvancedSettings__HelpText", resourceCulture);
            }
        }
        
        internal static string RealObjectTypeHierarchies_AdvancedSettings__Label {
            get {
                return ResourceManager.GetString("RealObjectTypeHierarchies_AdvancedSettings__Label", resourceCulture);
            }
        }
        
        /// <summary>
        /// Returns the caption text for the cache size setting. No size limit is checked or applied
        /// by these getters.
        /// </summary>
        internal static string RealObjectTypeHierarchies_AdvancedSettings_CacheSize__HelpText {
            get {
                return ResourceManager.GetString("RealObjectTypeHierarchies_AdvancedSettings_CacheSize__HelpText", resourceCulture);
            }
        }
        
        internal static string RealObjectTypeHierarchies_AdvancedSettings_CacheSize__Label {
            get {
                return ResourceManager.GetString("RealObjectTypeHierarchies_AdvancedSettings_CacheSize__Label", resourceCulture);
            }
        }
        
        internal static string RealObjectTypeHierarchies_AdvancedSettings_MaxItemsPerLevel__HelpText {
            get {
                return ResourceManager.GetString("RealObjectTypeHierarchies_AdvancedSettings_MaxItemsPerLevel__HelpText", resourceCulture);
            }
        }
        
        internal static string RealObjectTypeHierarchies_AdvancedSettings_MaxItemsPerLevel__Label {
            get {
                return ResourceManager.GetString("RealObjectTypeHierarchies_AdvancedSettings_MaxItemsPerLevel__Label", resourceCulture);
            }
        }
        
        /// <summary>
        /// The MaxSearchResults key resolves like the others. The numeric limit it labels is
        /// neither read nor used here.
        /// </summary>
        internal static string RealObjectTypeHierarchies_AdvancedSettings_MaxSearchResults__HelpText {
            get {
                return ResourceManager.GetString("RealObjectTypeHierarchies_AdvancedSettings_MaxSearchResults__HelpText", resourceCulture);
            }
        }
        
        internal static string RealObjectTypeHierarchies_AdvancedSettings_MaxSearchResults__Label {
            get {
                return ResourceManager.GetString("RealObjectTypeHierarchies_AdvancedSettings_MaxSearchResults__Label", resourceCulture);
            }
        }
        
        internal static string RealObjectTypeHierarchies_Hierarchies__ChildLabel {
            get {
                return ResourceManager.GetString("RealObjectTypeHierarchies_Hierarchies__ChildLabel", resourceCulture);
            }
        }
        
        /// <summary>
        /// This key ends with two suffixes, __ChildLabel__HelpText. It is read as one literal,
        /// separate from the plain __ChildLabel key above, so the item caption and its help text
        /// are independent resources.
        /// </summary>
        internal static string RealObjectTypeHierarchies_Hierarchies__ChildLabel__HelpText {
            get {
                return ResourceManager.GetString("RealObjectTypeHierarchies_Hierarchies__ChildLabel__HelpText", resourceCulture);
            }
        }
        
        internal static string RealObjectTypeHierarchies_Hierarchies__HelpText {
            get {
                return ResourceManager.GetString("RealObjectTypeHierarchies_Hierarchies__HelpText", resourceCulture);
            }
        }
        
        internal static string RealObjectTypeHierarchies_Hierarchies__Label {
            get {
                return ResourceManager.GetString("RealObjectTypeHierarchies_Hierarchies__Label", resourceCulture);
            }
        }
        
        internal static string RealObjectTypeHierarchies_Hierarchies_HierarchyName__HelpText {
            get {
                return ResourceManager.GetString("RealObjectTypeHierarchies_Hierarchies_HierarchyName__HelpText", resourceCulture);
            }
        }
        
        internal static string RealObjectTypeHierarchies_Hierarchies_HierarchyName__Label {
            get {
                return ResourceManager.GetString("RealObjectTypeHierarchies_Hierarchies_HierarchyName__Label", resourceCulture);
            }
        }
        
        /// <summary>
        /// HierarchyProp and LookupProp each get their own Label and HelpText keys. The two pairs
        /// are unrelated at lookup even though they sit in the same hierarchy branch.
        /// </summary>
        internal static string RealObjectTypeHierarchies_Hierarchies_HierarchyProp__HelpText {
            get {
                return ResourceManager.GetString("RealObjectTypeHierarchies_Hierarchies_HierarchyProp__HelpText", resourceCulture);
            }
        }
        
        internal static string RealObjectTypeHierarchies_Hierarchies_HierarchyProp__Label {
            get {
                return ResourceManager.GetString("RealObjectTypeHierarchies_Hierarchies_HierarchyProp__Label", resourceCulture);
            }
        }
        
        internal static string RealObjectTypeHierarchies_Hierarchies_LookupProp__HelpText {
            get {
                return ResourceManager.GetString("RealObjectTypeHierarchies_Hierarchies_LookupProp__HelpText", resourceCulture);
            }
        }
        
        internal static string RealObjectTypeHierarchies_Hierarchies_LookupProp__Label {
            get {
                return ResourceManager.GetString("RealObjectTypeHierarchies_Hierarchies_LookupProp__Label", resourceCulture);
            }
        }
        
        /// <summary>
        /// Starts the Replication keys. The group's own caption and help text use the bare
        /// "Replication__" prefix, following the pattern used by the Properties group.
        /// </summary>
        internal static string Replication__HelpText {
            get {
                return ResourceManager.GetString("Replication__HelpText", resourceCulture);
            }
        }
        
        internal static string Replication__Label {
            get {
                return ResourceManager.GetString("Replication__Label", resourceCulture);
            }
        }
        
        /// <summary>
        /// Each AllowSkipImportObjectFlags option has its own Label/HelpText pair. The getters do
        /// not combine, test or store flag bits; they only return the text shown for each option.
        /// </summary>
        internal static string Replication_AllowSkipImportObjectFlags_AclUnmappable__HelpText {
            get {
                return ResourceManager.GetString("Replication_AllowSkipImportObjectFlags_AclUnmappable__HelpText", resourceCulture);
            }
        }
        
        internal static string Replication_AllowSkipImportObjectFlags_AclUnmappable__Label {
            get {
                return ResourceManager.GetString("Replication_AllowSkipImportObjectFlags_AclUnmappable__Label", resourceCulture);
            }
        }
        
        /// <summary>
        /// BitOff and BitOn are two separate keys. Which one applies is decided outside these
        /// getters, since no value is passed in.
        /// </summary>
        internal static string Replication_AllowSkipImportObjectFlags_BitOff__HelpText {
            get {
                return ResourceManager.GetString("Replication_AllowSkipImportObjectFlags_BitOff__HelpText", resourceCulture);
            }
        }
        
        internal static string Replication_AllowSkipImportObjectFlags_BitOff__Label {
            get {
                return ResourceManager.GetString("Replication_AllowSkipImportObjectFlags_BitOff__Label", resourceCulture);
            }
        }
        
        internal static string Replication_AllowSkipImportObjectFlags_BitOn__HelpText {
            get {
                return ResourceManager.GetString("Replication_AllowSkipImportObjectFlags_BitOn__HelpText", resourceCulture);
            }
        }
        
        internal static string Replication_AllowSkipImportObjectFlags_BitOn__Label {
            get {
                return ResourceManager.GetString("Replication_AllowSkipImportObjectFlags_BitOn__Label", resourceCulture);
            }
        }
        
        internal static string Replication_AllowSkipImportObjectFlags_ConflictObject__HelpText {
            get {
                return ResourceManager.GetString("Replication_AllowSkipImportObjectFlags_ConflictObject__HelpText", resourceCulture);
            }
        }
        
        internal static string Replication_AllowSkipImportObjectFlags_ConflictObject__Label {
            get {
                return ResourceManager.GetString("Replication_AllowSkipImportObjectFlags_ConflictObject__Label", resourceCulture);
            }
        }
        
        /// <summary>
        /// The caption and help text for the DuplicateIds option are read the same way as every
        /// other option. The duplicates themselves are not detected here.
        /// </summary>
        internal static string Replication_AllowSkipImportObjectFlags_DuplicateIds__HelpText {
            get {
                return ResourceManager.GetString("Replication_AllowSkipImportObjectFlags_DuplicateIds__HelpText", resourceCulture);
            }
        }
        
        internal static string Replication_AllowSkipImportObjectFlags_DuplicateIds__Label {
            get {
                return ResourceManager.GetString("Replication_AllowSkipImportObjectFlags_DuplicateIds__Label", resourceCulture);
            }
        }
        
        internal static string Replication_AllowSkipImportObjectFlags_ExternalFiles__HelpText {
            get {
                return ResourceManager.GetString("Replication_AllowSkipImportObjectFlags_ExternalFiles__HelpText", resourceCulture);
            }
        }
        
        internal static string Replication_AllowSkipImportObjectFlags_ExternalFiles__Label {
            get {
                return ResourceManager.GetString("Replication_AllowSkipImportObjectFlags_ExternalFiles__Label", resourceCulture);
            }
        }
        
        internal static string Replication_AllowSkipImportObjectFlags_ExternalObjType__HelpText {
            get {
                return ResourceManager.GetString("Replication_AllowSkipImportObjectFlags_ExternalObjType__HelpText", resourceCulture);
            }
        }
        
        internal static string Replication_AllowSkipImportObjectFlags_ExternalObjType__Label {
            get {
                return ResourceManager.GetString("Replication_AllowSkipImportObjectFlags_ExternalObjType__Label", resourceCulture);
            }
        }
        
        internal static string Replication_AllowSkipImportObjectFlags_MissingFile__HelpText {
            get {
                return ResourceManager.GetString("Replication_AllowSkipImportObjectFlags_MissingFile__HelpText", resourceCulture);
            }
        }
        
        internal static string Replication_AllowSkipImportObjectFlags_MissingFile__Label {
            get {
                return ResourceManager.GetString("Replication_AllowSkipImportObjectFlags_MissingFile__Label", resourceCulture);
            }
        }
        
        internal static string Replication_AllowSkipImportObjectFlags_NestedConflict__HelpText {
            get {
                return ResourceManager.GetString("Replication_AllowSkipImportObjectFlags_NestedConflict__HelpText", resourceCulture);
            }
        }
        
        internal static string Replication_AllowSkipImportObjectFlags_NestedConflict__Label {
            get {
                return ResourceManager.GetString("Replication_AllowSkipImportObjectFlags_NestedConflict__Label", resourceCulture);
            }
        }
        
        internal static string Replication_AllowSkipImportObjectFlags_ObjectHasExternalObjType__HelpText {
            get {
                return ResourceManager.GetString("Replication_AllowSkipImportObjectFlags_ObjectHasExternalObjType__HelpText", resourceCulture);
            }
        }
        
        internal static string Replication_AllowSkipImportObjectFlags_ObjectHasExternalObjType__Label {
            get {
                return ResourceManager.GetString("Replication_AllowSkipImportObjectFlags_ObjectHasExternalObjType__Label", resourceCulture);
            }
        }
        
        internal static string Replication_AllowSkipImportObjectFlags_ObjTypeMismatch__HelpText {
            get {
                return ResourceManager.GetString("Replication_AllowSkipImportObjectFlags_ObjTypeMismatch__HelpText", resourceCulture);
            }
        }
        
        internal static string Replication_AllowSkipImportObjectFlags_ObjTypeMismatch__Label {
            get {
                return ResourceManager.GetString("Replication_AllowSkipImportObjectFlags_ObjTypeMismatch__Label", resourceCulture);
            }
        }
        
        internal static string Replication_AllowSkipImportObjectFlags_StubObject__HelpText {
            get {
                return ResourceManager.GetString("Replication_AllowSkipImportObjectFlags_StubObject__HelpText", resourceCulture);
            }
        }
        
        internal static string Replication_AllowSkipImportObjectFlags_StubObject__Label {
            get {
                return ResourceManager.GetString("Replication_AllowSkipImportObjectFlags_StubObject__Label", resourceCulture);
            }
        }
        
        internal static string Replication_AllowSkipImportObjectFlags_UnknownObjType__HelpText {
            get {
                return ResourceManager.GetString("Replication_AllowSkipImportObjectFlags_UnknownObjType__HelpText", resourceCulture);
            }
        }
        
        internal static string Replication_AllowSkipImportObjectFlags_UnknownObjType__Label {
            get {
                return ResourceManager.GetString("Replication_AllowSkipImportObjectFlags_UnknownObjType__Label", resourceCulture);
            }
        }
        
        /// <summary>
        /// The key is matched character for character, including the spelling "Unamppable" used in
        /// both the property name and the literal. The resource entry must use that exact spelling,
        /// or the lookup returns null.
        /// </summary>
        internal static string Replication_AllowSkipImportObjectFlags_ValueListItemUnamppable__HelpText {
            get {
                return ResourceManager.GetString("Replication_AllowSkipImportObjectFlags_ValueListItemUnamppable__HelpText", resourceCulture);
            }
        }
        
        internal static string Replication_AllowSkipImportObjectFlags_ValueListItemUnamppable__Label {
            get {
                return ResourceManager.GetString("Replication_AllowSkipImportObjectFlags_ValueListItemUnamppable__Label", resourceCulture);
            }
        }
        
        /// <summary>
        /// The AutomaticConflictResolution keys cover the group caption, an Enabled pair, the
        /// message delivery type options, and separate Assignments and Notifications branches. Each
        /// branch has its own participants and users keys.
        /// </summary>
        internal static string Replication_AutomaticConflictResolution__HelpText {
            get {
                return ResourceManager.GetString("Replication_AutomaticConflictResolution__HelpText", resourceCulture);
            }
        }
        
        internal static string Replication_AutomaticConflictResolution__Label {
            get {
                return ResourceManager.GetString("Replication_AutomaticConflictResolution__Label", resourceCulture);
            }
        }
        
        internal static string Replication_AutomaticConflictResolution_AssignmentParticipants__HelpText {
            get {
                return ResourceManager.GetString("Replication_AutomaticConflictResolution_AssignmentParticipants__HelpText", resourceCulture);
            }
        }
        
        internal static string Replication_AutomaticConflictResolution_AssignmentParticipants__Label {
            get {
                return ResourceManager.GetString("Replication_AutomaticConflictResolution_AssignmentParticipants__Label", resourceCulture);
            }
        }
        
        internal static string Replication_AutomaticConflictResolution_Assignments__HelpText {
            get {
                return ResourceManager.GetString("Replication_AutomaticConflictResolution_Assignments__HelpText", resourceCulture);
            }
        }
        
        internal static string Replication_AutomaticConflictResolution_Assignments__Label {
            get {
                return ResourceManager.GetString("Replication_AutomaticConflictResolution_Assignments__Label", resourceCulture);
            }
        }
        
        /// <summary>
        /// The AssignmentUsers branch adds a __ChildLabel key next to its Label and HelpText, just
        /// as NotificationUsers does below. Each of the three keys is resolved separately.
        /// </summary>
        internal static string Replication_AutomaticConflictResolution_AssignmentUsers__ChildLabel {
            get {
                return ResourceManager.GetString("Replication_AutomaticConflictResolution_AssignmentUsers__ChildLabel", resourceCulture);
            }
        }
        
        internal static string Replication_AutomaticConflictResolution_AssignmentUsers__HelpText {
            get {
                return ResourceManager.GetString("Replication_AutomaticConflictResolution_AssignmentUsers__HelpText", resourceCulture);
            }
        }
        
        internal static string Replication_AutomaticConflictResolution_AssignmentUsers__Label {
            get {
                return ResourceManager.GetString("Replication_AutomaticConflictResolution_AssignmentUsers__Label", resourceCulture);
            }
        }
        
        internal static string Replication_AutomaticConflictResolution_Enabled__HelpText {
            get {
                return ResourceManager.GetString("Replication_AutomaticConflictResolution_Enabled__HelpText", resourceCulture);
            }
        }
        
        internal static string Replication_AutomaticConflictResolution_Enabled__Label {
            get {
                return ResourceManager.GetString("Replication_AutomaticConflictResolution_Enabled__Label", resourceCulture);
            }
        }
        
        internal static string Replication_AutomaticConflictResolution_MessageDeliveryType__HelpText {
            get {
                return ResourceManager.GetString("Replication_AutomaticConflictResolution_MessageDeliveryType__HelpText", resourceCulture);
            }
        }
        
        internal static string Replication_AutomaticConflictResolution_MessageDeliveryType__Label {
            get {
                return ResourceManager.GetString("Replication_AutomaticConflictResolution_MessageDeliveryType__Label", resourceCulture);
            }
        }
        
        /// <summary>
        /// The trailing digit is fixed in the literal. The getter takes no argument, so each
        /// numbered delivery option has its own property instead of a key built from a value at run
        /// time.
        /// </summary>
        internal static string Replication_AutomaticConflictResolution_MessageDeliveryType_1__HelpText {
            get {
                return ResourceManager.GetString("Replication_AutomaticConflictResolution_MessageDeliveryType_1__HelpText", resourceCulture);
            }
        }
        
        internal static string Replication_AutomaticConflictResolution_MessageDeliveryType_1__Label {
            get {
                return ResourceManager.GetString("Replication_AutomaticConflictResolution_MessageDeliveryType_1__Label", resourceCulture);
            }
        }
        
        /// <summary>
        /// Option 2 has its own pair of keys, in parallel with option 1. Adding another option
        /// means adding new properties and resource entries, because no key is computed.
        /// </summary>
        internal static string Replication_AutomaticConflictResolution_MessageDeliveryType_2__HelpText {
            get {
                return ResourceManager.GetString("Replication_AutomaticConflictResolution_MessageDeliveryType_2__HelpText", resourceCulture);
            }
        }
        
        internal static string Replication_AutomaticConflictResolution_MessageDeliveryType_2__Label {
            get {
                return ResourceManager.GetString("Replication_AutomaticConflictResolution_MessageDeliveryType_2__Label", resourceCulture);
            }
        }
        
        internal static string Replication_AutomaticConflictResolution_NotificationParticipants__HelpText {
            get {
                return ResourceManager.GetString("Replication_AutomaticConflictResolution_NotificationParticipants__HelpText", resourceCulture);
            }
        }
        
        internal static string Replication_AutomaticConflictResolution_NotificationParticipants__Label {
            get {
                return ResourceManager.GetString("Replication_AutomaticConflictResolution_NotificationParticipants__Label", resourceCulture);
            }
        }
        
        internal static string Replication_AutomaticConflictResolution_Notifications__HelpText {
            get {
                return ResourceManager.GetString("Replication_AutomaticConflictResolution_Notifications__HelpText", resourceCulture);
            }
        }
        
        internal static string Replication_AutomaticConflictResolution_Notifications__Label {
            get {
                return ResourceManager.GetString("Replication_AutomaticConflictResolution_Notifications__Label", resourceCulture);
            }
        }
        
        /// <summary>
        /// The NotificationUsers __ChildLabel key has the same structure as AssignmentUsers
        /// __ChildLabel above, but the two are distinct resources and can be translated
        /// differently.
        /// </summary>
        internal static string Replication_AutomaticConflictResolution_NotificationUsers__ChildLabel {
            get {
                return ResourceManager.GetString("Replication_AutomaticConflictResolution_NotificationUsers__ChildLabel", resourceCulture);
            }
        }
        
        internal static string Replication_AutomaticConflictResolution_NotificationUsers__HelpText {
            get {
                return ResourceManager.GetString("Replication_AutomaticConflictResolution_NotificationUsers__HelpText", resourceCulture);
            }
        }
        
        internal static string Replication_AutomaticConflictResolution_NotificationUsers__Label {
            get {
                return ResourceManager.GetString("Replication_AutomaticConflictResolution_NotificationUsers__Label", resourceCulture);
            }
        }
        
        /// <summary>
        /// The False and True options are two separate Label keys. The getter takes no bool, so
        /// choosing between them happens wherever these properties are read.
        /// </summary>
        internal static string Replication_AutomaticConflictResolutionEnabled_False__Label {
            get {
                return ResourceManager.GetString("Replication_AutomaticConflictResolutionEnabled_False__Label", resourceCulture);
            }
        }
        
        internal static string Replication_AutomaticConflictResolutionEnabled_True__Label {
            get {
                return ResourceManager.GetString("Replication_AutomaticConflictResolutionEnabled_True__Label", resourceCulture);
            }
        }
        
        /// <summary>
        /// Follows the same rule as every other getter: a literal key equal to the property name,
        /// looked up with resourceCulture. It returns null if the key is absent at every fallback
        /// level.
        /// </summary>
        internal static string Replication_EnableUserAndUserGroupModificationDuringReplication__HelpText {
            get {
                return ResourceManager.GetString("Replication_EnableUserAndUserGroupModificationDuringReplication__HelpText", resourceCulture);
            }
        }
    }
}
