/*
 * Maps the "indices" part of vault settings between stored JSON and schema-shaped JSON.
 * GetTargetJson first reads the previously stored target and keeps items by ArrayElementGuid. It
 * then builds the new target from the source, copies selected fields back from those kept items,
 * and fills defaults chosen by each item's service type. PopulateSourceValues works in the other
 * direction: after the base population, it visits each object under search.indexes. There it
 * infers a missing serviceType, normalizes IDOL options, and folds the legacy
 * enabledForSearching/enabledForIndexing flags into one enabled value. The two private helpers
 * serve only PopulateSourceValues.
 */
using CyviRel.VAF.Configuration.JsonMapping;
using ElraNor.Schema;
using ElraNor.Schema.VaultSettings;
using ElraNor.Schema.VaultSettings.Search.Indexing;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Linq;
using IdolOptions = ElraNor.Schema.VaultSettings.Search.Indexing.IdolOptions;

namespace ElraNor.JsonTargets
{
    public class IndexJson : JsonTarget<VaultSettingsSchema>
    {
        public override string Name => "IndexJson";

        public override string Key => "indices";

        public IndexJson(CyviRelAPI.Vault vault, NamedValueStorage namedValueStorage) : base(vault, namedValueStorage)
        {
        }

        /// <summary>
        /// The method processes the source json prior to assigning the values to the target.
        /// The method will reorganize json to fit into the new schema.
        /// </summary>
        /// <param name="source"></param>
        /// <returns></returns>
        public override string GetTargetJson(JObject source)
        {
            // Maps an ArrayElementGuid to its whole item from the stored target, so that values
            // the source does not carry can be copied back by guid below.
            Dictionary<string, JObject> backupValues = new Dictionary<string, JObject>();

            //Processes the backup values from the max version.
            if (LoadTarget().TryGetValue(nameof(VaultSettingsSchema.Indices), out JToken indicesToken) && indicesToken is JArray indices)
            {
                // The cast to JObject throws InvalidCastException if an array element is not an
                // object.
                foreach (JObject child in indices.Children())
                {
                    // An item is kept only if it has a string ArrayElementGuid and at least one of
                    // GeneratedIndexName, VaultIndexNameTemplate or ConfigurationType as a string;
                    // an item holding only MultiRepository values is not kept, so those values are
                    // not restored for it.
                    if (child.TryGetValue("ArrayElementGuid", out JToken arrayElementGuidToken) && arrayElementGuidToken.Type == JTokenType.String &&
                        (child.TryGetValue(nameof(VaultSettingsSchema.Indices_Item.GeneratedIndexName), out JToken generatedIndexNameToken) && generatedIndexNameToken.Type == JTokenType.String ||
                        child.TryGetValue(nameof(VaultSettingsSchema.Indices_Item.VaultIndexNameTemplate), out JToken vaultIndexNameTemplateToken) && vaultIndexNameTemplateToken.Type == JTokenType.String ||
                        child.TryGetValue(nameof(VaultSettingsSchema.Indices_Item.ConfigurationType), out JToken configurationTypeToken) && configurationTypeToken.Type == JTokenType.String))
                    {
                        // Dictionary.Add throws ArgumentException when two stored items share the
                        // same guid.
                        backupValues.Add(arrayElementGuidToken.Value<string>(), child);
                    }
                }
            }

            // Everything from here edits the JObject returned by PopulateTargetValues, and that
            // object is what gets serialized at the end.
            var sourceConfig = PopulateTargetValues(source);

            if (sourceConfig.TryGetValue(nameof(VaultSettingsSchema.Indices), out indicesToken) && indicesToken is JArray indices1)
            {
                foreach (JObject child in indices1.Children())
                {
                    // Stays true unless a backup supplies ConfigurationType; when true,
                    // ConfigurationType is overwritten with "shared" further down, even if the
                    // source item already had one.
                    bool setDefaultConfigurationType = true;
                    // Items without a string guid, or whose guid has no backup, skip restoration
                    // and only receive the defaults below.
                    if (child.TryGetValue("ArrayElementGuid", out JToken arrayElementGuidToken) && arrayElementGuidToken.Type == JTokenType.String &&
                        backupValues.TryGetValue(arrayElementGuidToken.Value<string>(), out JObject backups))
                    {
                        //GeneratedIndexName
                        if (!child.TryGetValue(nameof(VaultSettingsSchema.Indices_Item.GeneratedIndexName), out JToken _) &&
                            backups.TryGetValue(nameof(VaultSettingsSchema.Indices_Item.GeneratedIndexName), out JToken backupGeneratedIndexNameToken) && backupGeneratedIndexNameToken.Type == JTokenType.String)
                        {
                            // GeneratedIndexName and VaultIndexNameTemplate are restored only when
                            // the item lacks them, so a value present in the source wins.
                            child[nameof(VaultSettingsSchema.Indices_Item.GeneratedIndexName)] = backupGeneratedIndexNameToken.Value<string>();
                        }
                        //VaultIndexNameTemplate
                        if (!child.TryGetValue(nameof(VaultSettingsSchema.Indices_Item.VaultIndexNameTemplate), out JToken _) &&
                            backups.TryGetValue(nameof(VaultSettingsSchema.Indices_Item.VaultIndexNameTemplate), out JToken backupVaultIndexNameTemplate) && backupVaultIndexNameTemplate.Type == JTokenType.String)
                        {
                            child[nameof(VaultSettingsSchema.Indices_Item.VaultIndexNameTemplate)] = backupVaultIndexNameTemplate.Value<string>();
                        }
                        //ConfigurationType
                        if (backups.TryGetValue(nameof(VaultSettingsSchema.Indices_Item.ConfigurationType), out JToken backupConfigurationType) && backupConfigurationType.Type == JTokenType.String)
                        {
                            // Unlike the two names above, ConfigurationType and both
                            // MultiRepository values from the backup overwrite whatever the item
                            // holds.
                            child[nameof(VaultSettingsSchema.Indices_Item.ConfigurationType)] = backupConfigurationType.Value<string>();
                            setDefaultConfigurationType = false;
                        }
                        //MultiRepositoryAssumed
                        if (backups.TryGetValue(nameof(VaultSettingsSchema.Indices_Item.MultiRepositoryAssumed), out JToken backupMultiRepositoryAssumed) && backupMultiRepositoryAssumed.Type == JTokenType.Boolean)
                        {
                            child[nameof(VaultSettingsSchema.Indices_Item.MultiRepositoryAssumed)] = backupMultiRepositoryAssumed.Value<bool>();
                        }
                        //MultiRepositoryConfirmed
                        if (backups.TryGetValue(nameof(VaultSettingsSchema.Indices_Item.MultiRepositoryConfirmed), out JToken backupMultiRepositoryConfirmed) && backupMultiRepositoryConfirmed.Type == JTokenType.Integer)
                        {
                            // Only an Integer token is taken; a float or string in the backup is
                            // ignored, and the item keeps its own value.
                            child[nameof(VaultSettingsSchema.Indices_Item.MultiRepositoryConfirmed)] = backupMultiRepositoryConfirmed.Value<int>();
                        }
                    }

                    //ServiceType
                    string serviceType = Enum.GetName(typeof(SearchEngine), SearchEngine.SmartSearch);
                    // A missing or non-string ServiceType becomes the SmartSearch name and is
                    // written into the item, so every item leaves this loop with a string
                    // ServiceType.
                    if (child.TryGetValue(nameof(VaultSettingsSchema.Indices_Item.ServiceType), out JToken serviceTypeToken) && serviceTypeToken.Type == JTokenType.String)
                    {
                        serviceType = serviceTypeToken.Value<string>();
                    }
                    else
                    {
                        child[nameof(VaultSettingsSchema.Indices_Item.ServiceType)] = serviceType;
                    }
                    //Enabled
                    if (serviceType.Equals(Enum.GetName(typeof(SearchEngine), SearchEngine.AinoSearch)) &&
                        !child.TryGetValue(nameof(VaultSettingsSchema.Indices_Item.Enabled), out JToken _))
                    {
                        // Only AinoSearch items get a default Enabled of true; an existing Enabled
                        // value of any type is left alone.
                        child[nameof(VaultSettingsSchema.Indices_Item.Enabled)] = true;
                    }
                    //ConfigurationType && MultiRepositoryAssumed
                    if (setDefaultConfigurationType)
                    {
                        // Example: an Idol item with no backup ConfigurationType ends with
                        // ConfigurationType "shared" and MultiRepositoryAssumed true, replacing
                        // any MultiRepositoryAssumed restored above; a SmartSearch item gets only
                        // "shared".
                        child[nameof(VaultSettingsSchema.Indices_Item.ConfigurationType)] = "shared";
                        if (serviceType.Equals(Enum.GetName(typeof(SearchEngine), SearchEngine.Idol)))
                        {
                            child[nameof(VaultSettingsSchema.Indices_Item.MultiRepositoryAssumed)] = true;
                        }
                    }
                    //IndexedData
                    if (!serviceType.Equals(Enum.GetName(typeof(SearchEngine), SearchEngine.DtSearch)))
                    {
                        // Every service type other than DtSearch gets IndexedData set to 3,
                        // overwriting any value; DtSearch items keep theirs.
                        child[nameof(VaultSettingsSchema.Indices_Item.IndexedData)] = 3;
                    }
                    //IDOLVersion
                    if (serviceType.Equals(Enum.GetName(typeof(SearchEngine), SearchEngine.Idol)))
                    {
                        IdolOptions.IdolVersion version = IdolOptions.IdolVersion.V12;
                        // Only an Integer token is read, and anything else falls back to V12; the
                        // long is cast to int and then to the enum without a range check, so a
                        // stored 7 is written back as 7.
                        if (child.TryGetValue(nameof(VaultSettingsSchema.Indices_Item.IDOLVersion), out JToken idolVersionToken) && idolVersionToken.Type == JTokenType.Integer)
                        {
                            version = (IdolOptions.IdolVersion)(int)idolVersionToken.Value<long>();
                        }
                        // Written back as the enum's integer value, whereas PopulateSourceValues
                        // stores idolVersion inside idolOptions as the member name.
                        child[nameof(VaultSettingsSchema.Indices_Item.IDOLVersion)] = (int)version;
                    }
                }
            }


            // JToken.ToString() produces indented JSON text.
            return ((JToken)sourceConfig).ToString();
        }

        /// <summary>
        /// Helper method for setting the enabled or disabled values.
        /// </summary>
        /// <param name="index"></param>
        /// <param name="enabled"></param>
        private void SetIndexEnabledOrDisabled(JObject index, bool enabled)
        {
            // Both legacy flags are dropped first, so a caller that wants to keep one must re-add
            // it after this call, as the mixed case in PopulateSourceValues does.
            index.Remove("enabledForSearching");
            index.Remove("enabledForIndexing");
            index["enabled"] = enabled;
        }

        /// <summary>
        /// Helper for getting the boolean value from a jobject or returning the default value.
        /// </summary>
        /// <param name="source"></param>
        /// <param name="propertyName"></param>
        /// <param name="defaultValue"></param>
        /// <returns></returns>
        private bool GetBooleanValue(JObject source, string propertyName, bool defaultValue)
        {
            // A property of another type, such as the string "true", counts as absent and yields
            // the default.
            if (source.TryGetValue(propertyName, out JToken valueToken) && valueToken.Type == JTokenType.Boolean)
            {
                return valueToken.Value<bool>();
            }
            return defaultValue;
        }

        /// <summary>
        /// Runs the base population first, then edits the objects matched under search.indexes, and
        /// returns the object produced by the base call.
        /// </summary>
        public override JObject PopulateSourceValues(JObject source, JObject target = null)
        {
            JObject sourceJson = base.PopulateSourceValues(source, target);

            // Matches every element of the indexes array under search; non-object elements are
            // skipped by the check below.
            foreach (JToken token in new JsonPathInfo("$.search.indexes[*]").SelectMatchingTokens(sourceJson))
            {
                if (token.Type == JTokenType.Object)
                {
                    var o = token.Value<JObject>();

                    /**
                     * If the configuration does not have explicit information on service type, use the attached
                     * indexedData and names to determine the service type. The legacy backend C++ used indexedData
                     * and name values to detect the service type before 4.0. 
                     */
                    if (!o.TryGetValue("serviceType", out _))
                    {
                        // The indexedData text is parsed case-sensitively; a value that fails to
                        // parse becomes Undefined and sets nothing.
                        if (o.TryGetValue("indexedData", out JToken indexedDataToken) && indexedDataToken.Type == JTokenType.String)
                        {
                            if (!Enum.TryParse(indexedDataToken.Value<string>(), out IndexedDataType indexedData))
                            {
                                indexedData = IndexedDataType.Undefined;
                            }

                            // Combined maps to Idol, and FileData and Metadata map to DtSearch;
                            // any other value, including Undefined, leaves serviceType unset so
                            // the name check below runs.
                            switch (indexedData)
                            {
                                case IndexedDataType.Combined:
                                    o["serviceType"] = Enum.GetName(typeof(SearchEngine), SearchEngine.Idol);
                                    break;
                                case IndexedDataType.FileData:
                                case IndexedDataType.Metadata:
                                    o["serviceType"] = Enum.GetName(typeof(SearchEngine), SearchEngine.DtSearch);
                                    break;
                            }
                        }
                        // The name is tried only if indexedData did not settle serviceType;
                        // indexedDataToken is reused here to hold the name token.
                        if (!o.TryGetValue("serviceType", out _) &&
                           o.TryGetValue("name", out indexedDataToken) && indexedDataToken.Type == JTokenType.String)
                        {
                            var value = indexedDataToken.Value<string>();
                            // Each marker matches as a prefix or a suffix of the name, and the
                            // checks run in order, so the first match decides. The DtSearch cases
                            // also overwrite indexedData with the matching type name. If nothing
                            // matches, serviceType stays missing and the explicit block below is
                            // skipped.
                            if (value.StartsWith("M_DF8E37B7-D3CD-47bf-9464-FDF2DFF36DA3") || value.EndsWith("M_DF8E37B7-D3CD-47bf-9464-FDF2DFF36DA3"))
                            {
                                o["serviceType"] = Enum.GetName(typeof(SearchEngine), SearchEngine.DtSearch);
                                o["indexedData"] = Enum.GetName(typeof(IndexedDataType), IndexedDataType.Metadata);
                            }
                            else if (value.StartsWith("F_61061386-E847-4cd5-9E0B-C08D391755AD") || value.EndsWith("F_61061386-E847-4cd5-9E0B-C08D391755AD"))
                            {
                                o["serviceType"] = Enum.GetName(typeof(SearchEngine), SearchEngine.DtSearch);
                                o["indexedData"] = Enum.GetName(typeof(IndexedDataType), IndexedDataType.FileData);
                            }
                            else if (value.StartsWith("C_B91D75EF-A924-4583-A7BA-2A8F3C5614C3") || value.EndsWith("C_B91D75EF-A924-4583-A7BA-2A8F3C5614C3"))
                            {
                                o["serviceType"] = Enum.GetName(typeof(SearchEngine), SearchEngine.Idol);
                            }
                        }
                    }

                    /**
                     * If the configuration explicitly defines the serviceType use the type and add additional information based
                     * on the explicit declaration.
                     */
                    if (o.TryGetValue("serviceType", out JToken serviceTypeToken) && serviceTypeToken.Type == JTokenType.String)
                    {
                        //Remove indexedData from other than dtSearch.
                        if (!Enum.GetName(typeof(SearchEngine), SearchEngine.DtSearch).Equals(serviceTypeToken.Value<string>()) &&
                            o.TryGetValue("indexedData", out JToken removeIndexedDataToken))
                        {
                            // The parent of the value token is its JProperty, so this deletes the
                            // whole indexedData property; an Idol item inferred from its name
                            // loses indexedData here.
                            removeIndexedDataToken.Parent.Remove();
                        }
                        //Setup option values for IDOL
                        if (Enum.GetName(typeof(SearchEngine), SearchEngine.Idol).Equals(serviceTypeToken.Value<string>()))
                        {
                            // V10 is the result when idolOptions is missing or not an object, or
                            // when it carries neither a parsable idolVersion nor both ports.
                            IdolOptions.IdolVersion idolVersion = IdolOptions.IdolVersion.V10;
                            JObject idolOptions;
                            if (o.TryGetValue("idolOptions", out JToken idolOptionsToken) && idolOptionsToken.Type == JTokenType.Object)
                            {
                                idolOptions = idolOptionsToken.Value<JObject>();

                                bool versionParsed = false;
                                if (idolOptions.TryGetValue("idolVersion", out JToken versionToken) && versionToken.Type == JTokenType.String)
                                {
                                    // Enum.TryParse writes default(IdolVersion) on failure, which
                                    // is why the version is set to V10 again below.
                                    versionParsed = Enum.TryParse(versionToken.Value<string>(), out idolVersion);
                                }
                                if (!versionParsed)
                                {
                                    idolVersion = IdolOptions.IdolVersion.V10;
                                    var distributedAciPortForDah = 0L;
                                    var distributedAciPortForDih = 0L;
                                    if (idolOptions.TryGetValue("distributedAciPortForDah", out versionToken) && versionToken.Type == JTokenType.Integer)
                                    {
                                        distributedAciPortForDah = versionToken.Value<long>();
                                    }
                                    if (idolOptions.TryGetValue("distributedAciPortForDih", out versionToken) && versionToken.Type == JTokenType.Integer)
                                    {
                                        distributedAciPortForDih = versionToken.Value<long>();
                                    }
                                    // Example: Dah 9000 with Dih 9001 gives V12, while Dah 9000
                                    // with Dih missing or 0 stays V10.
                                    if (distributedAciPortForDah > 0 && distributedAciPortForDih > 0)
                                    {
                                        idolVersion = IdolOptions.IdolVersion.V12;
                                    }
                                }
                            }
                            else
                            {
                                // A missing or non-object idolOptions is replaced by a new empty
                                // object, so idolVersion always has an object to be written into.
                                idolOptions = new JObject();
                                o["idolOptions"] = idolOptions;
                            }

                            // Stored as the member name, for example "V12", overwriting any
                            // existing idolVersion, including an unparsable one.
                            idolOptions["idolVersion"] = Enum.GetName(typeof(IdolOptions.IdolVersion), idolVersion);
                        }
                    }

                    // Only real JSON booleans count here; a missing or non-boolean property reads
                    // as true.
                    bool enabled = GetBooleanValue(o, "enabled", defaultValue: true); //Defaults to true
                    bool enabledForSearching = GetBooleanValue(o, "enabledForSearching", defaultValue: true); //Defaults to true the layout should handle the indications.
                    bool enabledForIndexing = GetBooleanValue(o, "enabledForIndexing", defaultValue: true); //Defaults to true the layout should handle the indications.

                    /*
                     * Handles setting enabled values. In the previous versions the enabledForSearching and
                     * enabledForIndexing values was used to set the state of the index. 
                     * 
                     * Scenario 1: Both false -> Disable index.
                     * Scenario 2: Both true -> Enable index.
                     * Scenario 3: Both differ -> Enabled and assing indicative variables to represent original stage.
                     */
                    if (!enabled) //Disable these.
                    {
                        // An explicit enabled of false wins regardless of the two flags, and both
                        // flags are removed.
                        SetIndexEnabledOrDisabled(o, false);
                    }
                    else if (enabledForSearching && enabledForIndexing) //Enable index and remove flags. Represents scenario 2 both true.
                    {
                        SetIndexEnabledOrDisabled(o, true);
                    }
                    else if (enabledForSearching || enabledForIndexing) //Enable index and add flags. Represents scenario 3 differ.
                    {
                        // Example: enabledForSearching false with enabledForIndexing missing ends
                        // as enabled true, enabledForSearching false and no enabledForIndexing
                        // property.
                        SetIndexEnabledOrDisabled(o, true);
                        if (!enabledForSearching)
                        {
                            o["enabledForSearching"] = false;
                        }

                        if (!enabledForIndexing)
                        {
                            o["enabledForIndexing"] = false;
                        }
                    }
                    else //Nothing is enabled disable index.
                    {
                        // Reached only when enabled is true but both flags are false.
                        SetIndexEnabledOrDisabled(o, false);
                    }
                }
            }
            return sourceJson;
        }
    }
}
