// Stand-in for PDFTron's PDFNet (see README), a native PDF library that can't be had: the members the web app's
// annotation routes call. A document keeps its bytes; annotations (XFDF) merged into it are kept beside them, and
// saving writes the document's bytes, as no PDF renderer or writer is here. The web viewer's format (XOD) is the
// document's bytes too.
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml.Linq;

namespace pdftron
{
	public static class PDFNet
	{
		public static void Initialize()
		{
		}
	}
}

namespace pdftron.SDF
{
	public class SDFDoc
	{
		public enum SaveOptions
		{
			e_linearized = 1,
		}
	}
}

namespace pdftron.FDF
{
	/// <summary>A form-data document: the annotations of an XFDF file.</summary>
	public class FDFDoc
	{
		public FDFDoc(FDFDoc other)
		{
			Annotations = new List<XElement>(other.Annotations);
		}

		internal FDFDoc(IEnumerable<XElement> annotations)
		{
			Annotations = new List<XElement>(annotations);
		}

		internal List<XElement> Annotations { get; }

		/// <summary>Reads the annotations (the children of the XFDF's <c>annots</c> element) of the file.</summary>
		public static FDFDoc CreateFromXFDF(string path)
		{
			var document = XDocument.Load(path);
			var annotations = new List<XElement>();
			foreach (var annots in document.Root.Elements())
				if (annots.Name.LocalName == "annots")
					annotations.AddRange(annots.Elements());
			return new FDFDoc(annotations);
		}
	}
}

namespace pdftron.Filters
{
	public class Filter
	{
		internal Filter(byte[] bytes)
		{
			Stream = new MemoryStream(bytes, false);
		}

		internal Stream Stream { get; }
	}

	public class FilterReader
	{
		private readonly Filter filter;

		public FilterReader(Filter filter)
		{
			this.filter = filter;
		}

		/// <summary>Reads the next bytes into the buffer; 0 at the end.</summary>
		public int Read(byte[] buffer) => filter.Stream.Read(buffer, 0, buffer.Length);
	}
}

namespace pdftron.PDF
{
	/// <summary>A PDF document held in memory, with the annotations merged into it.</summary>
	public class PDFDoc : IDisposable
	{
		public enum ExtractFlag
		{
			e_forms_only = 0,
			e_annots_only = 1,
			e_both = 2,
		}

		private readonly byte[] bytes;
		private readonly List<System.Xml.Linq.XElement> annotations = new List<System.Xml.Linq.XElement>();

		public PDFDoc(byte[] buffer, int size)
		{
			if (buffer == null || size < 0 || size > buffer.Length)
				throw new ArgumentException("The buffer does not hold a document of the given size.");
			bytes = new byte[size];
			Array.Copy(buffer, bytes, size);
		}

		internal byte[] Bytes => bytes;

		/// <summary>Whether the document needs a password: never here, as no document is read as encrypted.</summary>
		public bool InitSecurityHandler() => true;

		public void FDFMerge(FDF.FDFDoc fdfDoc) => annotations.AddRange(fdfDoc.Annotations);

		public FDF.FDFDoc FDFExtract(ExtractFlag flag) =>
			new FDF.FDFDoc(flag == ExtractFlag.e_forms_only ? new List<System.Xml.Linq.XElement>() : annotations);

		public void Save(Stream stream, SDF.SDFDoc.SaveOptions options) => stream.Write(bytes, 0, bytes.Length);

		public void Close()
		{
		}

		public void Dispose() => Close();
	}

	public static class Convert
	{
		public class XODOutputOptions
		{
			public bool OutputThumbnails { get; private set; } = true;

			public void SetOutputThumbnails(bool include) => OutputThumbnails = include;
		}

		/// <summary>The document in the web viewer's format: no converter is here, so its bytes as they are.</summary>
		public static Filters.Filter ToXod(PDFDoc doc, XODOutputOptions options) => new Filters.Filter(doc.Bytes);
	}
}
