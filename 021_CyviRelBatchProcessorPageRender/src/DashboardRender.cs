/*
 * Turns dashboard panel models into HTML strings by rendering Razor templates embedded in this
 * assembly through one shared RazorLight engine. Each public Render method pairs its model type
 * with a fixed template name and passes both to RenderSection. RenderSection reads the template
 * text from the manifest resource, then compiles and renders it synchronously. The engine uses a
 * memory caching provider, and templates are compiled under the panel name as their key.
 */
using System;
using System.IO;
using System.Reflection;
using System.Runtime.CompilerServices;
using RazorLight;
using CyviRel.BatchProcessor.PageRender.Models;

namespace CyviRel.BatchProcessor.PageRender
{
    /// <summary>
    /// Generates html to display various parts of the Admin Page dashboard
    /// </summary>
    public static class DashboardRender
    {
        /// <summary>
        /// Built once when the type initializes and shared by every render call, so all panels use
        /// the same template cache.
        /// </summary>
        private static readonly RazorLightEngine Engine = new RazorLightEngineBuilder()
            .UseEmbeddedResourcesProject(typeof(DashboardRender))
            .UseMemoryCachingProvider()
            .SetOperatingAssembly(Assembly.GetExecutingAssembly())
            .Build();

        public static string RenderLogPanel(LogPanelModel model)
        {
            return RenderSection("LogPanel", model);
        }

        public static string RenderTaskQueuePanel(TaskQueuePanelModel model)
        {
            return RenderSection("TaskQueuePanel", model);
        }

        public static string RenderDebugPanel(DebugPanelModel model)
        {
            return RenderSection("DebugPanel", model);
        }

        public static string RenderConfigurationPanel(ConfigPanelModel model)
        {
            return RenderSection("ConfigurationPanel", model);
        }

        public static string RenderMetricsPanel(MetricsPanelModel model)
        {
            return RenderSection("MetricsPanel", model);

        }

        public static string RenderClusterStatusPanel(ClusterStatusModel model)
        {
            return RenderSection("ClusterStatusPanel", model);
        }

        private static string RenderSection<T>(string pageName, T model)
        {
            var assembly = Assembly.GetExecutingAssembly();
            var resourcePath = "BatchProcessor.PageRender.Views";
            var extension = "cshtml";
            // The resource name is built as "BatchProcessor.PageRender.Views.<pageName>.cshtml",
            // for example "BatchProcessor.PageRender.Views.LogPanel.cshtml". It must match the
            // embedded resource name exactly.
            using (var resource = assembly.GetManifestResourceStream(resourcePath + '.' + pageName + '.' + extension))
            using (var reader = new StreamReader(resource))
            {
                try
                {
                    var input = reader.ReadToEnd();
                    // Blocks on the async render with GetAwaiter().GetResult(), so a failure is
                    // thrown as the original exception rather than wrapped in an
                    // AggregateException.
                    return Engine.CompileRenderStringAsync(pageName, input, model).GetAwaiter().GetResult();
                }
                catch (Exception e)
                {
                    // A failure while reading or rendering returns the exception message in place
                    // of HTML, so callers get text rather than an exception.
                    return e.Message;
                }
            }
        }
    }
}
