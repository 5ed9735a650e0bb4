/*
 * Each presence and licence image property reads the partial class's Placeholder getter, which
 * builds a new SvgImage on every access, so repeated reads never share one instance.
 */
using DevExpress.Utils.Svg;

namespace Gartetix.GartetixX.Resources
{
	public static partial class SvgResources
	{
		public static SvgImage LicenceDesktop => Placeholder;
		public static SvgImage LicenceLaptop => Placeholder;
		public static SvgImage LicenceCollab => Placeholder;
		public static SvgImage Licence_Job => Placeholder;
		public static SvgImage OnlineState_Online => Placeholder;
		public static SvgImage OnlineState_Unknown => Placeholder;
		public static SvgImage OnlineState_Offline => Placeholder;
		public static SvgImage MobileMode => Placeholder;
		public static SvgImage MobileModeUserSet => Placeholder;
		public static SvgImage RemoveLocks => Placeholder;
	}
}
