using System.Collections.Generic;
using System.Drawing;
using CyviRel.VAF.Configuration.Domain;
using Newtonsoft.Json.Linq;

namespace CyviRel.ExternalConnectorHost.UiDashboards.Components.InputPrompt
{
	/// <summary>What the input prompt dashboard (InputPrompt.html) shows: read by its script as JSON.</summary>
	public class InputPromptOptions
	{
		public string Title { get; set; }
		public Size Dimensions { get; set; }
		public bool Resizable { get; set; }
		public string Message { get; set; }
		public Input Input { get; set; }
		public List<Button> Buttons { get; set; }
		public string DefaultButtonId { get; set; }
		/// <summary>The request's headers, sent back with the button's call.</summary>
		public JObject Headers { get; set; }
	}

	/// <summary>The prompt's input field; its value goes to the button's call under its name.</summary>
	public class Input
	{
		public string Name { get; set; }
		public string Placeholder { get; set; }
		public bool Password { get; set; }
		public bool Focus { get; set; }
	}

	/// <summary>A button of the prompt; one with an extension method calls it, the others close the prompt.</summary>
	public class Button
	{
		public string Id { get; set; }
		public string Label { get; set; }
		public MethodSourceDefinition ExtensionMethod { get; set; }
	}
}
