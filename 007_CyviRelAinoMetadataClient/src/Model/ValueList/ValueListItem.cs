/*
 * Describes one value-list entry, identified by its value-list id and item id, with a name and its
 * property values.
 */
using CyviRel.ServerBackends.Common.Model;
using System.Collections.Generic;

namespace CyviRel.AinoMetadataClient.Model.ValueList
{
    public class ValueListItem
    {
        public int ValueListId { get; set; }
        public int ValueListItemId { get; set; }
        public string Name { get; set; }
        public IEnumerable<PropertyValue> PropertyValues { get; set; }
    }
}
