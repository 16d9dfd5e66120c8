/*
 * Holds one job's outcome as returned by the results calls. It carries the suggestions for its
 * ObjVer, a Completion string, the token counts and the request time in milliseconds. On failure
 * it also holds an ErrorMessage and an ExtractionErrorCode, which stays None when unset.
 * CompletionTokens is nullable, while PromptTokens defaults to 0.
 */
using CyviRel.ServerBackends.Common.Model;
using System.Collections.Generic;
using Newtonsoft.Json;
using System.Collections;

namespace CyviRel.AinoMetadataClient.Model.Job
{
    public class JobResults
    {
        public string BatchId { get; set; }
        public string JobId { get; set; }
        public ObjVer ObjVer { get; set; }
        public string Completion { get; set; }
        public IEnumerable<PropertySuggestion> Suggestions { get; set; }
        public int PromptTokens { get; set; }
        public int? CompletionTokens { get; set; }

        public long RequestTimeMillis { get; set; }

        public string ErrorMessage { get; set; }
        public ExtractionErrorCode ErrorCode { get; set; }
    }
}
