// Stand-in for DevExpress.XtraRichEdit (RichEditDocumentServer): edits RTF text through a System.Windows.Forms.RichTextBox.
// Written from the project's callers; only the members the project uses exist.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using DevExpress.XtraRichEdit.API.Native;

namespace DevExpress.XtraRichEdit
{
	/// <summary>A document without a view: load RtfText, change it through Document, read RtfText back.</summary>
	public class RichEditDocumentServer
	{
		private readonly RichTextBox _box = new RichTextBox();

		public RichEditDocumentServer() { Document = new Document(_box); }

		public Document Document { get; }

		/// <summary>Text that does not start as RTF is taken as plain text; null gives an empty document.</summary>
		public string RtfText
		{
			// The box writes the font this machine substitutes for a name (Nimbus Roman for Times New Roman): the font table
			// gets back the names that the document and the font changes gave.
			get => Regex.Replace(_box.Rtf, @"(?<=\{\\f\d+[^ {};]* )[^{};]+(?=;\})", aName => Document.FontNames.TryGetValue(aName.Value, out string lName) ? lName : aName.Value);
			set
			{
				if (value != null && value.TrimStart().StartsWith(@"{\rtf", StringComparison.Ordinal))
					_box.Rtf = value;
				else
					_box.Text = value ?? "";
				Document.NoteFontNames();
			}
		}
	}
}

namespace DevExpress.XtraRichEdit.API.Native
{
	[Flags]
	public enum CharacterPropertiesMask { UseForeColor = 1 }

	/// <summary>A stretch of the document, from Start for Length characters.</summary>
	public class DocumentRange
	{
		internal DocumentRange(int aStart, int aLength)
		{
			Start = aStart;
			Length = aLength;
		}

		internal int Start { get; }
		internal int Length { get; }
	}

	/// <summary>Character changes to a range, gathered until Document.EndUpdateCharacters applies them.</summary>
	public class CharacterProperties
	{
		internal CharacterProperties(DocumentRange aRange) { Range = aRange; }

		internal DocumentRange Range { get; }
		internal CharacterPropertiesMask ResetMask { get; private set; }

		/// <summary>Null leaves the font names as they are.</summary>
		public string FontName { get; set; }

		/// <summary>Null leaves the font sizes as they are.</summary>
		public float? FontSize { get; set; }

		/// <summary>Drops the named properties, so the range falls back to the defaults (UseForeColor: the default text colour).</summary>
		public void Reset(CharacterPropertiesMask aMask) { ResetMask |= aMask; }
	}

	public class Document
	{
		private readonly RichTextBox _box;

		internal Document(RichTextBox aBox) { _box = aBox; }

		/// <summary>The font names the document and the font changes gave, by the name of the font that stands in for each.</summary>
		internal Dictionary<string, string> FontNames { get; } = new Dictionary<string, string>();

		/// <summary>Notes the names of the fonts of a document just loaded.</summary>
		internal void NoteFontNames()
		{
			FontNames.Clear();
			foreach (Tuple<int, int, Font> lRun in Runs(Range))
				AddFontName(lRun.Item3);
		}

		private void AddFontName(Font aFont)
		{
			if (aFont?.OriginalFontName != null)
				FontNames[aFont.Name] = aFont.OriginalFontName;
		}

		/// <summary>The runs of equal font in aRange: (start, length, font).</summary>
		private List<Tuple<int, int, Font>> Runs(DocumentRange aRange)
		{
			var lRuns = new List<Tuple<int, int, Font>>();
			for (int i = aRange.Start; i < aRange.Start + aRange.Length; i++)
			{
				_box.Select(i, 1);
				Font lFont = _box.SelectionFont ?? _box.Font;
				Tuple<int, int, Font> lLast = lRuns.Count > 0 ? lRuns[lRuns.Count - 1] : null;
				if (lLast != null && lLast.Item3.Equals(lFont))
					lRuns[lRuns.Count - 1] = Tuple.Create(lLast.Item1, lLast.Item2 + 1, lLast.Item3);
				else
					lRuns.Add(Tuple.Create(i, 1, lFont));
			}
			return lRuns;
		}

		/// <summary>The whole document.</summary>
		public DocumentRange Range => new DocumentRange(0, _box.TextLength);

		public CharacterProperties BeginUpdateCharacters(DocumentRange aRange) => new CharacterProperties(aRange);

		/// <summary>Applies the gathered changes to their range; each run of one font keeps its style and the values not set.</summary>
		public void EndUpdateCharacters(CharacterProperties aProperties)
		{
			DocumentRange lRange = aProperties.Range;
			if (lRange.Length <= 0)
				return;
			if ((aProperties.ResetMask & CharacterPropertiesMask.UseForeColor) != 0)
			{
				_box.Select(lRange.Start, lRange.Length);
				_box.SelectionColor = Color.Black;
			}
			string lName = aProperties.FontName;
			float? lSize = aProperties.FontSize;
			if (lName == null && lSize == null)
				return;

			// Runs of equal font first, then one change per run: changing char by char would be slow on a long text.
			foreach (Tuple<int, int, Font> lRun in Runs(lRange))
			{
				_box.Select(lRun.Item1, lRun.Item2);
				_box.SelectionFont = new Font(lName ?? lRun.Item3.OriginalFontName ?? lRun.Item3.Name, lSize ?? lRun.Item3.Size, lRun.Item3.Style);
				AddFontName(_box.SelectionFont);
			}
		}
	}
}
