/*
 * Resolves a human-in-the-loop setting into concrete vault objects: a property definition, a value
 * list id and a value list item. Initialize must run before the properties hold anything. Its
 * result also sets IsInitialized.
 */
using CyviRel.AinoMetadataBulk.BatchProcessor.Configuration;
using CyviRel.AIVaultAppFramework.Helpers;
using CyviRel.VAF.Configuration.Logging;
using CyviRelAPI;

namespace CyviRel.AinoMetadataBulk.Models
{
    internal class ResolvedHilConfig
    {
        public PropertyDef PropertyDefinition { get; private set; }
        public int ValueListId { get; private set; }
        public ValueListItem Value { get; private set; }

        public bool IsInitialized { get; set; }

        public ResolvedHilConfig()
        {
        }

        /// <summary>
        /// All three lookups run even if an earlier one fails, and the logger is passed on to each
        /// helper.
        /// </summary>
        public bool Initialize(HumanInTheLoopConfiguration config, Vault vault, ILogger logger = null)
        {
            //Resolve Property Definition
            PropertyDefinition = MFIdentifierHelper.ResolvePropertyDef(config.HilProperty.PropertyIdentifier, vault, logger);
            //Resolve Value List
            ValueListId = MFIdentifierHelper.ResolveValueListId(config.HilProperty.TargetValueList, vault, logger);

            //Resolve value list item
            Value = MFIdentifierHelper.ResolveValueListItem(config.HilProperty.TargetValueList, config.HilProperty.Value, vault, logger);

            // Returns true only when all three parts resolved; a value list id of zero or less
            // counts as unresolved.
            if (PropertyDefinition != null
                && Value != null
                && ValueListId > 0)
                IsInitialized = true;

            return IsInitialized;
        }
    }
}
