// Stand-in for the AutoCAD host program (see README): the application, its documents and system variables, and the
// interface by which it loads an add-in. The host itself can't be had: a document keeps the command strings sent to
// it, in order, for the host to run; the host's system variables are kept by name.
using System;
using System.Collections.Generic;

namespace Autodesk.AutoCAD.Runtime
{
	/// <summary>What the host calls on an add-in it loads, and when it unloads it.</summary>
	public interface IExtensionApplication
	{
		void Initialize();
		void Terminate();
	}
}

namespace Autodesk.AutoCAD.ApplicationServices
{
	public class Document
	{
		public List<string> Commands { get; } = new List<string>();

		public void SendStringToExecute(string command, bool activate, bool wrapUpInactiveDoc, bool echoCommand)
		{
			Commands.Add(command);
		}
	}

	public class DocumentCollection
	{
		public Document MdiActiveDocument { get; set; }
	}

	public class SystemVariableChangedEventArgs : EventArgs
	{
		public string Name { get; set; }
	}

	public delegate void SystemVariableChangedEventHandler(object sender, SystemVariableChangedEventArgs e);
}

namespace Autodesk.AutoCAD.ApplicationServices.Core
{
	public static class Application
	{
		private static readonly Dictionary<string, object> systemVariables = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);

		public static DocumentCollection DocumentManager { get; } = new DocumentCollection();

		/// <summary>Raised by the host when it has changed a system variable.</summary>
		public static event SystemVariableChangedEventHandler SystemVariableChanged;

		public static object GetSystemVariable(string name) => systemVariables.TryGetValue(name, out var value) ? value : null;
	}
}
