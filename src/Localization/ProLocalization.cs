/*
 * Two resource managers read the embedded Language and ErrorLanguage tables of this assembly;
 * GetString on either yields null for a key they lack.
 */
using System.Resources;

namespace Gartetix.GartetixX.Localization
{
	/// <summary>The program's texts (Language.resx) and error texts (ErrorLanguage.resx).</summary>
	public static class ProLocalization
	{
		public static ResourceManager resMan { get; } = new ResourceManager("Gartetix.GartetixX.Localization.Language", typeof(ProLocalization).Assembly);
		public static ResourceManager resManError { get; } = new ResourceManager("Gartetix.GartetixX.Localization.ErrorLanguage", typeof(ProLocalization).Assembly);
	}
}
