/*
 * Declares the scanner's token-kind numbers twice, once on the interface and once in the nested
 * __Fields class. Both copies must carry the same values, or code reading one view would disagree
 * with code reading the other.
 */
namespace com.sun.xml.@internal.xsom.impl.scd
{
	
public interface SCDParserConstants
{
    public static readonly string[] tokenImage;

	/// <summary>
	/// EOF and DEFAULT both equal 0, so comparing a kind against 0 cannot tell them apart.
	/// </summary>
	public const int EOF = 0;
	public const int Letter = 6;
	public const int BaseChar = 7;
	public const int Ideographic = 8;
	public const int CombiningChar = 9;
	public const int UnicodeDigit = 10;
	public const int Extender = 11;
	public const int NCNAME = 12;
	public const int NUMBER = 13;
	public const int FACETNAME = 14;
	public const int DEFAULT = 0;

	[global::IKVM.Attributes.HideFromJava]
	public static class __Fields
	{
		public const int EOF = 0;
		public const int Letter = 6;
		public const int BaseChar = 7;
		public const int Ideographic = 8;
		public const int CombiningChar = 9;
		public const int UnicodeDigit = 10;
		public const int Extender = 11;
		public const int NCNAME = 12;
		public const int NUMBER = 13;
		public const int FACETNAME = 14;
		public const int DEFAULT = 0;

		public readonly static string[] tokenImage;

		/// <summary>
		/// Assigns the same array reference, not a copy, so a change to an element through either
		/// field shows up in the other.
		/// </summary>
		static __Fields()
		{
			tokenImage = SCDParserConstants.tokenImage;
		}
	}
}
} // namespace com.sun.xml.@internal.xsom.impl.scd
