using CyviRel.ServerBackends.Common.Model;
using System.Collections.Generic;

namespace CyviRel.ServerBackends.Llm.Client.Extract
{
    /// <summary>
    /// A property the service is asked to fill, with the instruction for it and the classes it is limited to.
    /// </summary>
    public class PropertyDescription : PropertyDefinition
    {
        public string Description { get; set; }
        public IEnumerable<int> ClassRestrictionIds { get; set; }
    }
}
