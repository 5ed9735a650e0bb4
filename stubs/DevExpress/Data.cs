// Stand-in for DevExpress.Data: the mask manager type that editors' MaskSettings name.
namespace DevExpress.Data.Mask
{
	/// <summary>Names a numeric input mask in MaskSettings.Set("MaskManagerType", typeof(NumericMaskManager)).</summary>
	public class NumericMaskManager { }
}

namespace DevExpress.Data.Filtering.Helpers
{
	/// <summary>The project imports this namespace but calls nothing of it; this class makes the namespace exist.</summary>
	public static class NamespaceAnchor { }
}
