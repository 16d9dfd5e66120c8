/*
 * Describes what a batch works with: the property descriptions, the class property and the class
 * value-list entries. It travels inside CreateBatchRequest.
 */
using CyviRel.ServerBackends.Common.Model;
using System.Collections.Generic;

namespace CyviRel.AinoMetadataClient.Model.Batch
{
    public class BatchConfiguration
    {
        public IEnumerable<PropertyDescription> Properties { get; set; }
        public PropertyDefinition ClassProperty { get; set; }
        public IEnumerable<Lookup> ClassValueList { get; set; }
        public string VaultApplicationVersion { get; set; }
    }
}
