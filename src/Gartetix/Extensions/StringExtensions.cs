namespace Gartetix.Extensions
{
	public static class StringExtensions
	{
		/// <summary>The text as a whole number, or aDefault when it is none.</summary>
		public static int ToInt32Def(this string aText, int aDefault) => int.TryParse(aText?.Trim(), out var lValue) ? lValue : aDefault;
	}
}
