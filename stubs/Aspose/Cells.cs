// Stand-in for the paid spreadsheet library (see README): an Excel workbook (Office Open XML) read and written through
// DocumentFormat.OpenXml: its defined names, and the setting that has Excel recalculate on opening. There is no
// calculation engine: a calculation puts a name's constant value (a number or a quoted text) into the cells whose
// formula is that name alone; other formulas keep their cached values.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using DocumentFormat.OpenXml.Packaging;
using S = DocumentFormat.OpenXml.Spreadsheet;

namespace Aspose.Cells
{
	public enum FileFormatType
	{
		Excel97To2003,
		Xlsx,
		Xlsm,
		Xltx,
		Xltm,
		SpreadsheetML,
		Xlsb,
		Excel2,
		Excel3,
		Excel4,
		Excel95,
	}

	public class CalculationOptions
	{
		public int CalcStackSize { get; set; }
	}

	public class FormulaSettings
	{
		private readonly Workbook workbook;

		internal FormulaSettings(Workbook workbook)
		{
			this.workbook = workbook;
		}

		/// <summary>Whether Excel recalculates the whole workbook when it opens it.</summary>
		public bool CalculateOnOpen
		{
			get => workbook.Part.Workbook.CalculationProperties?.FullCalculationOnLoad?.Value ?? false;
			set
			{
				var properties = workbook.Part.Workbook.CalculationProperties ?? workbook.Part.Workbook.AppendChild(new S.CalculationProperties());
				properties.FullCalculationOnLoad = value;
			}
		}
	}

	public class WorkbookSettings
	{
		internal WorkbookSettings(Workbook workbook)
		{
			FormulaSettings = new FormulaSettings(workbook);
		}

		public FormulaSettings FormulaSettings { get; }
	}

	/// <summary>A defined name of the workbook: its name and the formula it refers to ("=..." ).</summary>
	public class Name
	{
		private readonly S.DefinedName element;

		internal Name(S.DefinedName element)
		{
			this.element = element;
		}

		public string Text => element.Name?.Value;

		public string RefersTo
		{
			get => "=" + element.Text;
			set => element.Text = value != null && value.StartsWith("=") ? value.Substring(1) : value;
		}
	}

	public class NameCollection : IEnumerable<Name>
	{
		private readonly Workbook workbook;

		internal NameCollection(Workbook workbook)
		{
			this.workbook = workbook;
		}

		private IEnumerable<Name> Items =>
			workbook.Part.Workbook.DefinedNames?.Elements<S.DefinedName>().Select(n => new Name(n)) ?? Enumerable.Empty<Name>();

		/// <summary>The name of that text (Excel's names ignore case), or null where there is none.</summary>
		public Name this[string text] => Items.FirstOrDefault(n => string.Equals(n.Text, text, StringComparison.OrdinalIgnoreCase));

		public IEnumerator<Name> GetEnumerator() => Items.ToList().GetEnumerator();

		IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
	}

	public class WorksheetCollection
	{
		internal WorksheetCollection(Workbook workbook)
		{
			Names = new NameCollection(workbook);
		}

		public NameCollection Names { get; }
	}

	/// <summary>An Excel file: only the Office Open XML formats can be read (the binary ones throw).</summary>
	public class Workbook
	{
		private readonly MemoryStream stream;
		private readonly SpreadsheetDocument package;

		public Workbook(string fileName)
		{
			stream = Package.Read(fileName);
			package = SpreadsheetDocument.Open(stream, true);
			Worksheets = new WorksheetCollection(this);
			Settings = new WorkbookSettings(this);
		}

		internal WorkbookPart Part => package.WorkbookPart;

		public WorksheetCollection Worksheets { get; }
		public WorkbookSettings Settings { get; }

		/// <summary>Puts each name's constant value into the cells whose formula is that name alone.</summary>
		public void CalculateFormula(CalculationOptions options)
		{
			var constants = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
			foreach (var name in Worksheets.Names)
				constants[name.Text] = name.RefersTo.Substring(1);
			foreach (var sheet in Part.WorksheetParts)
				foreach (var cell in sheet.Worksheet.Descendants<S.Cell>())
				{
					var formula = cell.CellFormula?.Text?.Trim();
					if (formula != null && constants.TryGetValue(formula, out var constant))
						SetCachedValue(cell, constant);
				}
		}

		private static void SetCachedValue(S.Cell cell, string constant)
		{
			if (constant.Length >= 2 && constant.StartsWith("\"") && constant.EndsWith("\""))
			{
				cell.DataType = S.CellValues.String;
				cell.CellValue = new S.CellValue(constant.Substring(1, constant.Length - 2).Replace("\"\"", "\""));
			}
			else if (double.TryParse(constant, NumberStyles.Float, CultureInfo.InvariantCulture, out _))
			{
				cell.DataType = null;
				cell.CellValue = new S.CellValue(constant);
			}
			else
			{
				cell.DataType = S.CellValues.Error;
				cell.CellValue = new S.CellValue("#NAME?");
			}
		}

		public void Save(string fileName)
		{
			Package.Write(package, stream, fileName);
		}
	}
}
