/*
 * The settings images likewise forward to Placeholder; because it is a computed getter, every read
 * allocates a separate SvgImage instead of reusing one.
 */
using DevExpress.Utils.Svg;

namespace Gartetix.GartetixX.Resources
{
	public static partial class SvgResources
	{
		public static SvgImage CleanUpDatabase => Placeholder;
		public static SvgImage AppStyling => Placeholder;
		public static SvgImage RemoteCompatibility => Placeholder;
		public static SvgImage Chapter => Placeholder;
		public static SvgImage ImageDb => Placeholder;
		public static SvgImage StorePdfPrints => Placeholder;
		public static SvgImage SaveBlank => Placeholder;
		public static SvgImage UserActivity => Placeholder;
		public static SvgImage Action_OpenImageEditor => Placeholder;
		public static SvgImage Action_ScanDatabase => Placeholder;
	}
}
