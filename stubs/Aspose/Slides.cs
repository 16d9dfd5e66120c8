// Stand-in for the paid presentation library (see README): a PowerPoint presentation (Office Open XML) read and
// written through DocumentFormat.OpenXml: its slides, masters and layouts, the text frames of their shapes, the
// paragraphs and portions (text runs) of those, and the hyperlinks clicked on them.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using Aspose.Slides.Export;
using A = DocumentFormat.OpenXml.Drawing;
using P = DocumentFormat.OpenXml.Presentation;

namespace Aspose.Slides.Export
{
	public enum SaveFormat
	{
		Ppt,
		Pptx,
		Odp,
	}
}

namespace Aspose.Slides
{
	public enum SourceFormat
	{
		Unknown,
		Ppt,
		Pptx,
		Odp,
	}

	public interface IHyperlink
	{
		string ExternalUrl { get; }
	}

	public interface IHyperlinkContainer
	{
		IHyperlink HyperlinkClick { get; }
	}

	public interface IHyperlinkQueries
	{
		IEnumerable<IHyperlinkContainer> GetAnyHyperlinks();
	}

	public interface IPortionFormat
	{
		IHyperlink HyperlinkClick { get; }
	}

	public interface IPortion
	{
		string Text { get; set; }
		IPortionFormat PortionFormat { get; }
	}

	public interface IParagraph
	{
		PortionCollection Portions { get; }
	}

	public interface ITextFrame
	{
		ParagraphCollection Paragraphs { get; }
	}

	public interface IShape
	{
	}

	public interface IAutoShape : IShape
	{
		ITextFrame TextFrame { get; }
	}

	public interface IBaseSlide
	{
		IEnumerable<IShape> Shapes { get; }
		IHyperlinkQueries HyperlinkQueries { get; }
	}

	public interface ISlide : IBaseSlide
	{
	}

	public interface IMasterSlide : IBaseSlide
	{
	}

	/// <summary>A hyperlink: the external address its relationship in the slide's part names.</summary>
	internal sealed class Hyperlink : IHyperlink
	{
		internal Hyperlink(OpenXmlPart part, A.HyperlinkType element)
		{
			var id = element.Id?.Value;
			ExternalUrl = string.IsNullOrEmpty(id) ? null : part.HyperlinkRelationships.FirstOrDefault(r => r.Id == id)?.Uri.OriginalString;
		}

		public string ExternalUrl { get; }
	}

	internal sealed class HyperlinkContainer : IHyperlinkContainer, IPortionFormat
	{
		public HyperlinkContainer(IHyperlink hyperlinkClick)
		{
			HyperlinkClick = hyperlinkClick;
		}

		public IHyperlink HyperlinkClick { get; }
	}

	/// <summary>A portion of a paragraph: one text run.</summary>
	public class Portion : IPortion
	{
		private readonly OpenXmlPart part;
		private readonly A.Run run;

		internal Portion(OpenXmlPart part, A.Run run)
		{
			this.part = part;
			this.run = run;
		}

		public string Text
		{
			get => run.Text?.Text ?? "";
			set
			{
				if (run.Text == null)
					run.Text = new A.Text();
				run.Text.Text = value;
			}
		}

		/// <summary>The hyperlink clicked on the run (null where there is none).</summary>
		public IPortionFormat PortionFormat
		{
			get
			{
				var click = run.RunProperties?.GetFirstChild<A.HyperlinkOnClick>();
				return new HyperlinkContainer(click == null ? null : new Hyperlink(part, click));
			}
		}
	}

	public class PortionCollection : IEnumerable<IPortion>
	{
		private readonly OpenXmlPart part;
		private readonly A.Paragraph paragraph;

		internal PortionCollection(OpenXmlPart part, A.Paragraph paragraph)
		{
			this.part = part;
			this.paragraph = paragraph;
		}

		private List<IPortion> Items => paragraph.Elements<A.Run>().Select(r => (IPortion)new Portion(part, r)).ToList();

		public IPortion this[int index] => Items[index];

		public void RemoveAt(int index) => paragraph.Elements<A.Run>().ElementAt(index).Remove();

		public IEnumerator<IPortion> GetEnumerator() => Items.GetEnumerator();

		IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
	}

	public class Paragraph : IParagraph
	{
		private readonly OpenXmlPart part;

		internal Paragraph(OpenXmlPart part, A.Paragraph element)
		{
			this.part = part;
			Element = element;
		}

		/// <summary>A copy of the paragraph (its formatting, portions and their hyperlinks), in no text frame yet.</summary>
		public Paragraph(Paragraph paragraph)
			: this(paragraph.part, (A.Paragraph)paragraph.Element.CloneNode(true))
		{
		}

		internal A.Paragraph Element { get; }

		public PortionCollection Portions => new PortionCollection(part, Element);
	}

	public class ParagraphCollection : IEnumerable<IParagraph>
	{
		private readonly OpenXmlPart part;
		private readonly OpenXmlCompositeElement textBody;

		internal ParagraphCollection(OpenXmlPart part, OpenXmlCompositeElement textBody)
		{
			this.part = part;
			this.textBody = textBody;
		}

		private List<A.Paragraph> Elements => textBody.Elements<A.Paragraph>().ToList();

		public int Count => Elements.Count;

		public IParagraph this[int index] => new Paragraph(part, Elements[index]);

		public void RemoveAt(int index) => Elements[index].Remove();

		/// <summary>Puts the paragraph before the one at the index, or last where the index is the count.</summary>
		public void Insert(int index, IParagraph paragraph)
		{
			var element = ((Paragraph)paragraph).Element;
			var paragraphs = Elements;
			if (index < paragraphs.Count)
				textBody.InsertBefore(element, paragraphs[index]);
			else if (paragraphs.Count > 0)
				textBody.InsertAfter(element, paragraphs[paragraphs.Count - 1]);
			else
				textBody.AppendChild(element);
		}

		public IEnumerator<IParagraph> GetEnumerator() => Elements.Select(p => (IParagraph)new Paragraph(part, p)).ToList().GetEnumerator();

		IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
	}

	internal sealed class TextFrame : ITextFrame
	{
		public TextFrame(OpenXmlPart part, P.TextBody textBody)
		{
			Paragraphs = new ParagraphCollection(part, textBody);
		}

		public ParagraphCollection Paragraphs { get; }
	}

	/// <summary>A shape (p:sp); one holding text has a text frame.</summary>
	internal sealed class AutoShape : IAutoShape
	{
		public AutoShape(OpenXmlPart part, P.Shape shape)
		{
			TextFrame = shape.TextBody == null ? null : new TextFrame(part, shape.TextBody);
		}

		public ITextFrame TextFrame { get; }
	}

	internal sealed class HyperlinkQueries : IHyperlinkQueries
	{
		private readonly OpenXmlPart part;

		public HyperlinkQueries(OpenXmlPart part)
		{
			this.part = part;
		}

		/// <summary>Every hyperlink clicked on something of the slide (text runs and shapes), in document order.</summary>
		public IEnumerable<IHyperlinkContainer> GetAnyHyperlinks() =>
			part.RootElement.Descendants<A.HyperlinkOnClick>().Select(h => (IHyperlinkContainer)new HyperlinkContainer(new Hyperlink(part, h))).ToList();
	}

	public abstract class BaseSlide : IBaseSlide
	{
		private readonly OpenXmlPart part;

		internal BaseSlide(OpenXmlPart part)
		{
			this.part = part;
		}

		/// <summary>The shapes of the slide's shape tree, groups included.</summary>
		public IEnumerable<IShape> Shapes => part.RootElement.Descendants<P.Shape>().Select(s => (IShape)new AutoShape(part, s)).ToList();

		public IHyperlinkQueries HyperlinkQueries => new HyperlinkQueries(part);
	}

	public class Slide : BaseSlide, ISlide
	{
		internal Slide(SlidePart part) : base(part)
		{
		}
	}

	public class MasterSlide : BaseSlide, IMasterSlide
	{
		internal MasterSlide(SlideMasterPart part) : base(part)
		{
		}
	}

	public class LayoutSlide : BaseSlide
	{
		internal LayoutSlide(SlideLayoutPart part) : base(part)
		{
		}
	}

	/// <summary>A PowerPoint file: only the Office Open XML formats can be read and written.</summary>
	public class Presentation
	{
		private readonly MemoryStream stream;
		private readonly PresentationDocument package;

		public Presentation(string fileName)
		{
			stream = Package.Read(fileName);
			package = PresentationDocument.Open(stream, true);
		}

		private PresentationPart Part => package.PresentationPart;

		public SourceFormat SourceFormat => package.DocumentType == PresentationDocumentType.Presentation ? SourceFormat.Pptx : SourceFormat.Unknown;

		/// <summary>The slides in the order the presentation lists them.</summary>
		public IEnumerable<Slide> Slides =>
			(Part.Presentation.SlideIdList?.Elements<P.SlideId>() ?? Enumerable.Empty<P.SlideId>())
				.Select(id => new Slide((SlidePart)Part.GetPartById(id.RelationshipId))).ToList();

		public IEnumerable<MasterSlide> Masters => Part.SlideMasterParts.Select(m => new MasterSlide(m)).ToList();

		public IEnumerable<LayoutSlide> LayoutSlides => Part.SlideMasterParts.SelectMany(m => m.SlideLayoutParts).Select(l => new LayoutSlide(l)).ToList();

		public void Save(string fileName, SaveFormat format)
		{
			if (format != SaveFormat.Pptx)
				throw new NotSupportedException("Only the Office Open XML format can be written: " + format);
			Package.Write(package, stream, fileName);
		}
	}
}
