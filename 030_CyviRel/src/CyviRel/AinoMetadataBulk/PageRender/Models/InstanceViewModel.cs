/*
 * Groups the three sub-models that make up one instance panel.
 */
namespace CyviRel.AinoMetadataBulk.PageRender.Models
{
    public class InstanceViewModel
    {
        /// <summary>
        /// The global qualifier is needed because, inside this namespace, AinoMetadataBulk resolves
        /// to CyviRel.AinoMetadataBulk.
        /// </summary>
        public global::AinoMetadataBulk.PageRender.Models.InfoPanelModel InfoPanelModel { get; set; }
        public EvaluationPanelModel EvaluationPanelModel { get; set; }
        public ScenarioPanelModel ScenarioPanelModel { get; set; }
    }
}
