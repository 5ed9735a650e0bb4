using DevExpress.Utils.Svg;

namespace Gartetix.GartetixX.Resources
{
	/// <summary>The program's vector images. The art is missing: every image is the one blank placeholder.</summary>
	public static partial class SvgResources
	{
		private static SvgImage Placeholder => new SvgImage();
	}
}
