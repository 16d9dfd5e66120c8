// Stand-in for the paid Office document libraries (see README): an Office file read into memory, so that a change is
// written only where it is saved; saving closes it.
using System.IO;

namespace Aspose
{
	internal static class Package
	{
		public static MemoryStream Read(string fileName)
		{
			var stream = new MemoryStream();
			var bytes = File.ReadAllBytes(fileName);
			stream.Write(bytes, 0, bytes.Length);
			stream.Position = 0;
			return stream;
		}

		/// <summary>Closes the package, which writes it whole into its stream, and writes the stream to the file.</summary>
		public static void Write(DocumentFormat.OpenXml.Packaging.OpenXmlPackage package, MemoryStream stream, string fileName)
		{
			package.Dispose();
			File.WriteAllBytes(fileName, stream.ToArray());
		}
	}
}
