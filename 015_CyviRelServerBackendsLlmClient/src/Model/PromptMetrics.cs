/*
 * Holds one model call's record: model, prompt and completion text, token counts, cost, elapsed
 * milliseconds and any error, as settable properties without logic.
 */
namespace CyviRel.ServerBackends.Llm.Client.Model
{
    public class PromptMetrics
    {
        public string Model { get; set; }
        public string Prompt { get; set; }
        public string Completion { get; set; }
        public int InvocationCount { get; set; }
        public int PromptTokens { get; set; }
        /// <summary>
        /// Nullable, unlike PromptTokens, so an absent completion count stays distinct from zero.
        /// </summary>
        public int? CompletionTokens { get; set; }
        public double Cost { get; set; }
        public long RequestTimeMillis { get; set; }
        public string ErrorMessage { get; set; }
        public string ErrorCode { get; set; }
    }
}
