// Stand-in for the vault server (see README): its part for the file metadata writer (011). As the server does when a
// document's file is to carry the document's metadata, it creates the COM class FileMetadataUpdater by its CLSID, has
// it read the document version's properties and write them into a copy of the file. The Office libraries' licence
// always refuses, so creating the class fails: its file format handlers can't start.
using System;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using CyviRel.Common.Definitions;
using CyviRel.FileMetadataSync;
using CyviRelAPI;

namespace VaultServer.Mono
{
	public static class FileMetadataSync
	{
		/// <summary>
		/// Adds a document titled by the file's name to the vault and writes its properties from the file into the
		/// destination; answers whether the file changed.
		/// </summary>
		public static string Run(Vault vault, string file, string destination)
		{
			var title = new PropertyValueClass { PropertyDef = 0 };
			title.TypedValue.SetValue(GalreNixType.MFDatatypeText, Path.GetFileNameWithoutExtension(file));
			var properties = new PropertyValuesClass();
			properties.Add(-1, title);
			var document = vault.ObjectOperations.CreateNewObject(0, properties);

			var updater = (IFileMetadataUpdater)Activator.CreateInstance(ComClass(ComGuids.CLSID_STRING_FileMetadataSync_FileMetadataUpdater));
			var embedded = updater.GetProperties(vault, document.ObjVer);
			return updater.UpdateFileMetadataFromProperties(vault, embedded, file, destination, true) ? "updated" : "unchanged";
		}

		/// <summary>The class registered under a CLSID: here, the one of the metadata writer's assembly that carries it.</summary>
		private static Type ComClass(string clsid)
		{
			return typeof(IFileMetadataUpdater).Assembly.GetTypes().Single(t =>
				t.GetCustomAttributes(typeof(GuidAttribute), false).Cast<GuidAttribute>().Any(g => Guid.Parse(g.Value) == Guid.Parse(clsid)));
		}
	}
}
