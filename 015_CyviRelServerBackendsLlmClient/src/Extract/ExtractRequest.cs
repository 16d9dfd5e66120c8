using CyviRel.ServerBackends.Common.Model;
using CyviRel.ServerBackends.Llm.Client.Model;
using System.Collections.Generic;

namespace CyviRel.ServerBackends.Llm.Client.Extract
{
    /// <summary>
    /// An object version, its files and the properties to suggest values for.
    /// </summary>
    public class ExtractRequest
    {
        public ObjVer ObjVer { get; set; }
        /// <summary>The object's class; -2 where it is not known.</summary>
        public int ClassId { get; set; }
        /// <summary>How the service reads the files: "Default", "Text" or "Images".</summary>
        public string ProcessingMode { get; set; }
        public List<ExtractFile> Files { get; set; } = new List<ExtractFile>();
        public List<PropertyDescription> Properties { get; set; } = new List<PropertyDescription>();
        /// <summary>The object's current values, as text.</summary>
        public List<PropertyValue> ExistingValues { get; set; } = new List<PropertyValue>();
    }

    /// <summary>
    /// A file's name and content.
    /// </summary>
    public class ExtractFile
    {
        public string Name { get; set; }
        public byte[] Content { get; set; }
    }

    /// <summary>
    /// The service's suggestions for a request.
    /// </summary>
    public class ExtractResponse
    {
        public string RequestId { get; set; }
        public List<PropertySuggestion> Suggestions { get; set; } = new List<PropertySuggestion>();
        public PromptMetrics Metrics { get; set; }
    }
}
