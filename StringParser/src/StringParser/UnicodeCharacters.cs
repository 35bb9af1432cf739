/*
 * Gathers seven symbols, each held as a one-character public static string shared across the
 * assembly.
 */
namespace StringParser
{
	public abstract class UnicodeCharacters
	{
		public static string DegreeSign   = "°";
		public static string Superscript2 = "²";
		public static string Superscript3 = "³";
		public static string MiddleDot	  = "·";
		public static string PercentSign  = "%";
		public static string ApproxEquals = "≈";
		public static string CopyrightSign= "©";
	}
}
