// J# runtime replacement (stand-in for vjslib): java.lang.Character with Java's character classes and category numbers.
using System;
using System.Globalization;

namespace java.lang
{
	[Serializable]
	public sealed class Character : IComparable
	{
		public const sbyte NON_SPACING_MARK = 6;
		public static readonly Class TYPE = Class.FromType(typeof(char));

		// Java category number for each .NET UnicodeCategory, in enum order.
		private static readonly int[] javaType = new int[] {
			1, 2, 3, 4, 5, 6, 8, 7, 9, 10, 11, 12, 13, 14, 15, 16, 19, 18,
			23, 20, 21, 22, 29, 30, 24, 25, 26, 27, 28, 0 };

		private readonly char value;

		public Character(char value)
		{
			this.value = value;
		}

		public char charValue()
		{
			return value;
		}

		public static int getType(char ch)
		{
			return javaType[(int)CharUnicodeInfo.GetUnicodeCategory(ch)];
		}

		public static bool isDigit(char ch)
		{
			return CharUnicodeInfo.GetUnicodeCategory(ch) == UnicodeCategory.DecimalDigitNumber;
		}

		public static bool isLetter(char ch)
		{
			return char.IsLetter(ch);
		}

		public static bool isLetterOrDigit(char ch)
		{
			return char.IsLetter(ch) || isDigit(ch);
		}

		/// <summary>
		/// Only category Ll counts here; Java also counts characters with the Other_Lowercase
		/// property, such as U+00AA.
		/// </summary>
		public static bool isLowerCase(char ch)
		{
			return char.IsLower(ch);
		}

		public static bool isUpperCase(char ch)
		{
			return char.IsUpper(ch);
		}

		public static char toUpperCase(char ch)
		{
			return char.ToUpperInvariant(ch);
		}

		public static char toLowerCase(char ch)
		{
			return char.ToLowerInvariant(ch);
		}

		// Space, line and paragraph separators.
		public static bool isSpaceChar(char ch)
		{
			UnicodeCategory c = CharUnicodeInfo.GetUnicodeCategory(ch);
			return c == UnicodeCategory.SpaceSeparator || c == UnicodeCategory.LineSeparator || c == UnicodeCategory.ParagraphSeparator;
		}

		// Java whitespace: the separators except the non-breaking ones, plus \t \n \u000B \f \r and \u001C-\u001F.
		public static bool isWhitespace(char ch)
		{
			if (ch == '\u00A0' || ch == '\u2007' || ch == '\u202F')
				return false;
			if ((ch >= '\t' && ch <= '\r') || (ch >= '\u001C' && ch <= '\u001F'))
				return true;
			return isSpaceChar(ch);
		}

		public static bool isJavaIdentifierPart(char ch)
		{
			switch (CharUnicodeInfo.GetUnicodeCategory(ch))
			{
				case UnicodeCategory.UppercaseLetter:
				case UnicodeCategory.LowercaseLetter:
				case UnicodeCategory.TitlecaseLetter:
				case UnicodeCategory.ModifierLetter:
				case UnicodeCategory.OtherLetter:
				case UnicodeCategory.CurrencySymbol:
				case UnicodeCategory.ConnectorPunctuation:
				case UnicodeCategory.DecimalDigitNumber:
				case UnicodeCategory.LetterNumber:
				case UnicodeCategory.SpacingCombiningMark:
				case UnicodeCategory.NonSpacingMark:
				case UnicodeCategory.Format:
					return true;
			}
			// The identifier-ignorable control characters.
			return (ch <= '\u0008') || (ch >= '\u000E' && ch <= '\u001B') || (ch >= '\u007F' && ch <= '\u009F');
		}

		// The value of ch as a digit in radix, or -1: Unicode decimal digits and the Latin (also full-width) letters.
		public static int digit(char ch, int radix)
		{
			if (radix < 2 || radix > 36)
				return -1;
			int v = -1;
			if (ch >= '0' && ch <= '9')
				v = ch - '0';
			else if (ch >= 'a' && ch <= 'z')
				v = ch - 'a' + 10;
			else if (ch >= 'A' && ch <= 'Z')
				v = ch - 'A' + 10;
			else if (ch >= '\uFF21' && ch <= '\uFF3A')
				v = ch - '\uFF21' + 10;
			else if (ch >= '\uFF41' && ch <= '\uFF5A')
				v = ch - '\uFF41' + 10;
			else if (isDigit(ch))
				v = (int)CharUnicodeInfo.GetDecimalDigitValue(ch);
			return (v >= 0 && v < radix) ? v : -1;
		}

		int IComparable.CompareTo(object obj)
		{
			return value - ((Character)obj).value;
		}

		public override bool Equals(object obj)
		{
			Character other = obj as Character;
			return other != null && other.value == value;
		}

		public override int GetHashCode()
		{
			return value;
		}

		public override string ToString()
		{
			return value.ToString();
		}
	}
}
