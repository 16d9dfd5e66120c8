/*
 * Renders each dashboard panel to an HTML string by running a Razor view, which is embedded in the
 * assembly, against a typed model. Every public method passes a fixed view name to RenderSection.
 * RenderSection loads the view source from the manifest resources and hands it to the one shared
 * static RazorLight engine. That engine caches compiled templates in memory. A rendering error is
 * returned as text instead of being thrown.
 */
using RazorLight;
using CyviRel.BatchProcessor.PageRender.Models;
using CyviRel.AinoMetadataBulk.PageRender.Models;
using static System.Reflection.Assembly;
using System.Reflection;
using System;

namespace CyviRel.AinoMetadataBulk.PageRender
{
    public static class DashboardRender
    {

        /// <summary>
        /// Creates the HTML to display the progress of a summary instance.
        /// </summary>
        static public string RenderSummaryInstance(SummaryInstanceModel model)
        {
            return RenderSection("SummaryInstance", model);
        }

        /// <summary>
        /// Creates the HTML to display content of an instance panel.
        /// </summary>
        static public string RenderInstancePanel(InstanceViewModel model)
        {
            return RenderSection("InstancePanel", model);
        }

        /// <summary>
        /// Creates the HTML to display content of a log panel.
        /// </summary>
        static public string RenderLogPanel(LogPanelModel model)
        {
            return RenderSection("LogPanel", model);
        }

        /// <summary>
        /// Renders the cluster status panel from the ClusterStatusPanel view.
        /// </summary>
        static public string RenderClusterStatusPanel(ClusterStatusModel model)
        {
            return RenderSection("ClusterStatusPanel", model);
        }

        /// <summary>
        /// Renders the metrics panel from the MetricsPanel view.
        /// </summary>
        static public string RenderMetricsPanel(MetricsPanelModel model)
        {
            return RenderSection("MetricsPanel", model);
        }

        /// <summary>
        /// Renders the subscription info panel.
        /// </summary>
        static public string RenderSubscriptionPanel(LlmUsagePanelModel model)
        {
            return RenderSection("SubscriptionInfoPanel", model);
        }

        /// <summary>
        /// Shared by all the panel renderers, and blocks the caller until the template has compiled
        /// and rendered.
        /// </summary>
        private static string RenderSection<T>(string pageName, T model)
        {
            var assembly = GetExecutingAssembly();
            var resourcePath = "AinoMetadataBulk.PageRender.Views";
            var extension = "cshtml";

            // The manifest resource name is built as prefix, view name and extension, for example
            // "AinoMetadataBulk.PageRender.Views.LogPanel.cshtml".
            using (var stream = assembly.GetManifestResourceStream($"{resourcePath}.{pageName}.{extension}"))
            using (var reader = new System.IO.StreamReader(stream))
            {
                try
                {
                    // The view name is also the cache key, so later calls for the same panel reuse
                    // the compiled template. GetResult rethrows the original exception rather than
                    // an AggregateException.
                    return Engine.CompileRenderStringAsync(pageName, reader.ReadToEnd(), model).GetAwaiter().GetResult();
                }
                catch(Exception ex)
                {
                    // The exception message takes the place of the panel HTML, so callers never
                    // see an exception from rendering.
                    return ex.Message;
                }
            }
        }

        /// <summary>
        /// Static initializers run before the class is first used, so the engine exists before any
        /// render call, whatever its position in the source.
        /// </summary>
        private static readonly RazorLightEngine Engine =
                new RazorLightEngineBuilder()
                .UseEmbeddedResourcesProject(typeof(DashboardRender))
                .UseMemoryCachingProvider()
                .SetOperatingAssembly(GetExecutingAssembly())
                .Build();
    }
}
