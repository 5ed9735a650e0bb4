// Stand-in for DevExpress.Pdf: only the namespace DevExpress.Pdf.Native, which the support dialog imports and does not use.

namespace DevExpress.Pdf.Native
{
	internal static class NamespaceMarker { }
}
