/*
 * Renders three dashboard sections to HTML strings with RazorLight. Each public method passes its
 * model and a fixed page name to one generic helper. The helper loads the matching .cshtml file
 * from the current working directory and renders it with one shared engine that caches compiled
 * templates in memory.
 */
using CyviRel.Aino.PageRender.Models;
using RazorLight;
using System;
using System.IO;
using System.Reflection;

namespace CyviRel.Aino.PageRender
{
	public static class DashboardRender
	{
		private static readonly RazorLightEngine Engine = new RazorLightEngineBuilder()
						.UseEmbeddedResourcesProject(typeof(DashboardRender))
						.UseMemoryCachingProvider()
						.SetOperatingAssembly(Assembly.GetExecutingAssembly())
						.Build();

		public static string RenderSystemInfoView(SystemInfoModel model)
		{
			return RenderSection("SystemInfo", model);
		}

		public static string RenderOverallProgressView(OverallProgressModel model)
		{
			return RenderSection("OverallProgress", model);
		}

		public static string RenderEmbeddingStatusView(EmbeddingStatusModel model)
		{
			return RenderSection("EmbeddingStatus", model);
		}

		private static string RenderSection<T>(string pageName, T model)
		{
			var path = Path.Combine(Environment.CurrentDirectory, $"{pageName}.cshtml");
			// A missing template fails here, with the full path in the message, before the engine
			// runs.
			if (!File.Exists(path))
			{
				throw new FileNotFoundException($"Couldn't find file '{path}'");
			}
			var rawHtml = File.ReadAllText(path);

			// Blocks on the async render so callers get a plain string. The full path is the cache
			// key for the compiled template.
			return Engine.CompileRenderStringAsync(path, rawHtml, model, viewBag: null).GetAwaiter().GetResult();
		}
	}
}
