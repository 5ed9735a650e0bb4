using DevExpress.XtraRichEdit;

namespace Gartetix.GartetixX.Printing
{
	public static class PrintingStaticMethods
	{
		/// <summary>The document server shared by the work on report items' RTF texts: load, change, read back, one item at a time.</summary>
		public static RichEditDocumentServer RichEditDocumentServerForItems { get; } = new RichEditDocumentServer();
	}
}
