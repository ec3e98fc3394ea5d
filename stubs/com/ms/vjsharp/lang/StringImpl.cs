// J# runtime replacement (stand-in for vjslib): com.ms.vjsharp.lang.StringImpl, the java.lang.String instance
// methods as static helpers (receiver first), with Java semantics: ordinal comparisons, Java hashCode, end-index
// substring, StringIndexOutOfBoundsException, trim of chars <= ' ', sbyte[] bytes in the platform charset.
using System;
using System.Globalization;
using System.Text;

namespace com.ms.vjsharp.lang
{
	public sealed class StringImpl
	{
		private static readonly CultureInfo turkish = new CultureInfo("tr-TR");

		private StringImpl()
		{
		}

		private static string check(string s)
		{
			if (s == null)
				throw new java.lang.NullPointerException();
			return s;
		}

		private static java.lang.StringIndexOutOfBoundsException outOfRange(int index)
		{
			return new java.lang.StringIndexOutOfBoundsException("String index out of range: " + index);
		}

		// s[0]*31^(n-1) + ... + s[n-1], as Java computes it.
		public static int hashCode(string s)
		{
			check(s);
			int h = 0;
			for (int i = 0; i < s.Length; i++)
				h = unchecked(31 * h + s[i]);
			return h;
		}

		/// <summary>
		/// A null s with an argument that is not a string returns false here, because check(s) only
		/// runs when anObject is a string; Java throws NullPointerException for any call on a null
		/// receiver.
		/// </summary>
		public static bool equals(string s, object anObject)
		{
			string other = anObject as string;
			return other != null && string.Equals(check(s), other);
		}

		public static bool equalsIgnoreCase(string s, string other)
		{
			check(s);
			if (other == null || other.Length != s.Length)
				return false;
			return regionMatches(s, true, 0, other, 0, s.Length);
		}

		// Difference of the first differing UTF-16 units, else of the lengths.
		public static int compareTo(string s, string other)
		{
			check(s);
			if (other == null)
				throw new java.lang.NullPointerException();
			int n = Math.Min(s.Length, other.Length);
			for (int i = 0; i < n; i++)
			{
				if (s[i] != other[i])
					return s[i] - other[i];
			}
			return s.Length - other.Length;
		}

		public static int length(string s)
		{
			return check(s).Length;
		}

		public static char charAt(string s, int index)
		{
			check(s);
			if (index < 0 || index >= s.Length)
				throw outOfRange(index);
			return s[index];
		}

		public static string substring(string s, int beginIndex)
		{
			return substring(s, beginIndex, check(s).Length);
		}

		// Java's substring(begin, end): end is an index, not a length.
		public static string substring(string s, int beginIndex, int endIndex)
		{
			check(s);
			if (beginIndex < 0)
				throw outOfRange(beginIndex);
			if (endIndex > s.Length)
				throw outOfRange(endIndex);
			if (beginIndex > endIndex)
				throw outOfRange(endIndex - beginIndex);
			return (beginIndex == 0 && endIndex == s.Length) ? s : s.Substring(beginIndex, endIndex - beginIndex);
		}

		public static int indexOf(string s, int ch)
		{
			return indexOf(s, ch, 0);
		}

		// ch is a character code (a char argument binds here too).
		public static int indexOf(string s, int ch, int fromIndex)
		{
			check(s);
			if (fromIndex < 0)
				fromIndex = 0;
			if (fromIndex >= s.Length || ch < 0)
				return -1;
			if (ch < 0x10000)
				return s.IndexOf((char)ch, fromIndex);
			if (ch > 0x10FFFF)
				return -1;
			return s.IndexOf(char.ConvertFromUtf32(ch), fromIndex, StringComparison.Ordinal);
		}

		public static int indexOf(string s, string str)
		{
			return indexOf(s, str, 0);
		}

		public static int indexOf(string s, string str, int fromIndex)
		{
			check(s);
			if (str == null)
				throw new java.lang.NullPointerException();
			if (fromIndex < 0)
				fromIndex = 0;
			if (fromIndex >= s.Length)
				return (str.Length == 0) ? s.Length : -1;
			return s.IndexOf(str, fromIndex, StringComparison.Ordinal);
		}

		public static int lastIndexOf(string s, int ch)
		{
			check(s);
			if (ch < 0)
				return -1;
			if (ch < 0x10000)
				return s.LastIndexOf((char)ch);
			if (ch > 0x10FFFF)
				return -1;
			return s.LastIndexOf(char.ConvertFromUtf32(ch), StringComparison.Ordinal);
		}

		public static int lastIndexOf(string s, string str)
		{
			check(s);
			if (str == null)
				throw new java.lang.NullPointerException();
			if (str.Length == 0)
				return s.Length;
			return s.LastIndexOf(str, StringComparison.Ordinal);
		}

		public static bool startsWith(string s, string prefix)
		{
			check(s);
			if (prefix == null)
				throw new java.lang.NullPointerException();
			return s.StartsWith(prefix, StringComparison.Ordinal);
		}

		public static bool endsWith(string s, string suffix)
		{
			check(s);
			if (suffix == null)
				throw new java.lang.NullPointerException();
			return s.EndsWith(suffix, StringComparison.Ordinal);
		}

		public static bool regionMatches(string s, int toffset, string other, int ooffset, int len)
		{
			return regionMatches(s, false, toffset, other, ooffset, len);
		}

		public static bool regionMatches(string s, bool ignoreCase, int toffset, string other, int ooffset, int len)
		{
			check(s);
			if (other == null)
				throw new java.lang.NullPointerException();
			if (ooffset < 0 || toffset < 0 || toffset > (long)s.Length - len || ooffset > (long)other.Length - len)
				return false;
			while (len-- > 0)
			{
				char c1 = s[toffset++];
				char c2 = other[ooffset++];
				if (c1 == c2)
					continue;
				if (ignoreCase)
				{
					char u1 = char.ToUpperInvariant(c1);
					char u2 = char.ToUpperInvariant(c2);
					if (u1 == u2 || char.ToLowerInvariant(u1) == char.ToLowerInvariant(u2))
						continue;
				}
				return false;
			}
			return true;
		}

		public static string concat(string s, string str)
		{
			check(s);
			if (str == null)
				throw new java.lang.NullPointerException();
			return (str.Length == 0) ? s : s + str;
		}

		public static string replace(string s, char oldChar, char newChar)
		{
			return (oldChar == newChar) ? check(s) : check(s).Replace(oldChar, newChar);
		}

		// Removes chars <= ' ' at both ends (and nothing else).
		public static string trim(string s)
		{
			check(s);
			int st = 0, len = s.Length;
			while (st < len && s[st] <= ' ')
				st++;
			while (st < len && s[len - 1] <= ' ')
				len--;
			return (st > 0 || len < s.Length) ? s.Substring(st, len - st) : s;
		}

		/// <summary>
		/// Java's no-argument toLowerCase uses the default locale, so a Turkish default turns "I"
		/// into a dotless i. This stub always lowers invariantly. ToLowerInvariant also maps every
		/// capital sigma to σ, while Java gives the final form ς at the end of a word.
		/// </summary>
		public static string toLowerCase(string s)
		{
			return check(s).ToLowerInvariant();
		}

		public static string toLowerCase(string s, java.util.Locale locale)
		{
			check(s);
			return isTurkic(locale) ? s.ToLower(turkish) : s.ToLowerInvariant();
		}

		/// <summary>
		/// Java's no-argument toUpperCase uses the default locale, but this stub always uppers
		/// invariantly. It is also one char to one char: "ß" stays "ß" here, while Java's
		/// toUpperCase turns it into "SS" and so can lengthen the string.
		/// </summary>
		public static string toUpperCase(string s)
		{
			return check(s).ToUpperInvariant();
		}

		public static string toUpperCase(string s, java.util.Locale locale)
		{
			check(s);
			return isTurkic(locale) ? s.ToUpper(turkish) : s.ToUpperInvariant();
		}

		private static bool isTurkic(java.util.Locale locale)
		{
			if (locale == null)
				throw new java.lang.NullPointerException();
			string lang = locale.getLanguage();
			// Java's toLowerCase(Locale) also treats Lithuanian ("lt") specially, keeping dots
			// above i in some contexts. Here "lt" falls through to the invariant mapping.
			return lang == "tr" || lang == "az";
		}

		public static char[] toCharArray(string s)
		{
			return check(s).ToCharArray();
		}

		public static void getChars(string s, int srcBegin, int srcEnd, char[] dst, int dstBegin)
		{
			check(s);
			if (srcBegin < 0)
				throw outOfRange(srcBegin);
			if (srcEnd > s.Length)
				throw outOfRange(srcEnd);
			if (srcBegin > srcEnd)
				throw outOfRange(srcEnd - srcBegin);
			if (dst == null)
				throw new java.lang.NullPointerException();
			if (dstBegin < 0 || dstBegin > dst.Length - (srcEnd - srcBegin))
				throw new java.lang.ArrayIndexOutOfBoundsException();
			s.CopyTo(srcBegin, dst, dstBegin, srcEnd - srcBegin);
		}

		// The deprecated getBytes(int, int, byte[], int): the low eight bits of each char.
		public static void getBytes(string s, int srcBegin, int srcEnd, sbyte[] dst, int dstBegin)
		{
			check(s);
			if (srcBegin < 0)
				throw outOfRange(srcBegin);
			if (srcEnd > s.Length)
				throw outOfRange(srcEnd);
			if (srcBegin > srcEnd)
				throw outOfRange(srcEnd - srcBegin);
			if (dst == null)
				throw new java.lang.NullPointerException();
			if (dstBegin < 0 || dstBegin > dst.Length - (srcEnd - srcBegin))
				throw new java.lang.ArrayIndexOutOfBoundsException();
			for (int i = srcBegin; i < srcEnd; i++)
				dst[dstBegin++] = unchecked((sbyte)s[i]);
		}

		// The platform charset, as Java's getBytes() uses.
		public static sbyte[] getBytes(string s)
		{
			return (sbyte[])(object)Encoding.Default.GetBytes(check(s));
		}

		public static sbyte[] getBytes(string s, string enc)
		{
			check(s);
			bool bom;
			Encoding e = encoding(enc, out bom);
			byte[] b = e.GetBytes(s);
			if (bom && s.Length > 0)
			{
				byte[] withBom = new byte[b.Length + 2];
				withBom[0] = 0xFE;
				withBom[1] = 0xFF;
				Buffer.BlockCopy(b, 0, withBom, 2, b.Length);
				b = withBom;
			}
			return (sbyte[])(object)b;
		}

		public static string valueOf(object obj)
		{
			return java.lang.JavaText.valueOf(obj);
		}

		public static string valueOf(char[] data)
		{
			if (data == null)
				throw new java.lang.NullPointerException();
			return new string(data);
		}

		public static string valueOf(char[] data, int offset, int count)
		{
			return createString(data, offset, count);
		}

		public static string valueOf(bool b)
		{
			return b ? "true" : "false";
		}

		public static string valueOf(char c)
		{
			return c.ToString();
		}

		public static string valueOf(int i)
		{
			return java.lang.Integer.toString(i);
		}

		public static string valueOf(long l)
		{
			return java.lang.Long.toString(l);
		}

		public static string valueOf(float f)
		{
			return java.lang.Float.toString(f);
		}

		public static string valueOf(double d)
		{
			return java.lang.Double.toString(d);
		}

		// J#'s (String) cast helper: null stays null, a non-string throws ClassCastException.
		public static string castToString(object o)
		{
			return VerifierFix.genCastToString(o);
		}

		// The String constructors.
		public static string createString()
		{
			return "";
		}

		public static string createString(string original)
		{
			return new string(check(original).ToCharArray());
		}

		public static string createString(char[] value)
		{
			if (value == null)
				throw new java.lang.NullPointerException();
			return new string(value);
		}

		public static string createString(char[] value, int offset, int count)
		{
			if (value == null)
				throw new java.lang.NullPointerException();
			if (offset < 0)
				throw outOfRange(offset);
			if (count < 0)
				throw outOfRange(count);
			if (offset > value.Length - count)
				throw outOfRange(offset + count);
			return new string(value, offset, count);
		}

		public static string createString(sbyte[] bytes)
		{
			if (bytes == null)
				throw new java.lang.NullPointerException();
			return createString(bytes, 0, bytes.Length);
		}

		public static string createString(sbyte[] bytes, int offset, int length)
		{
			checkBounds(bytes, offset, length);
			return Encoding.Default.GetString((byte[])(object)bytes, offset, length);
		}

		public static string createString(sbyte[] bytes, int offset, int length, string enc)
		{
			checkBounds(bytes, offset, length);
			bool bom;
			Encoding e = encoding(enc, out bom);
			if (bom && length >= 2)
			{
				// Java's UTF-16 decoder honours a byte-order mark, big-endian without one.
				if ((byte)bytes[offset] == 0xFE && (byte)bytes[offset + 1] == 0xFF)
				{
					offset += 2;
					length -= 2;
				}
				else if ((byte)bytes[offset] == 0xFF && (byte)bytes[offset + 1] == 0xFE)
				{
					e = new UnicodeEncoding(false, false);
					offset += 2;
					length -= 2;
				}
			}
			return e.GetString((byte[])(object)bytes, offset, length);
		}

		// The deprecated String(byte[] ascii, int hibyte): each char is (hibyte << 8) | byte.
		public static string createString(sbyte[] ascii, int hibyte)
		{
			if (ascii == null)
				throw new java.lang.NullPointerException();
			return createString(ascii, hibyte, 0, ascii.Length);
		}

		public static string createString(sbyte[] ascii, int hibyte, int offset, int count)
		{
			checkBounds(ascii, offset, count);
			char[] value = new char[count];
			int hi = (hibyte & 0xff) << 8;
			for (int i = 0; i < count; i++)
				value[i] = (char)(hi | (ascii[offset + i] & 0xff));
			return new string(value);
		}

		private static void checkBounds(sbyte[] bytes, int offset, int length)
		{
			if (bytes == null)
				throw new java.lang.NullPointerException();
			if (length < 0)
				throw outOfRange(length);
			if (offset < 0)
				throw outOfRange(offset);
			if (offset > bytes.Length - length)
				throw outOfRange(offset + length);
		}

		// A Java charset name to a .NET encoding; bom is set for Java's "UTF-16"/"UnicodeBig" (byte-order mark).
		internal static Encoding encoding(string javaName, out bool bom)
		{
			bom = false;
			if (javaName == null)
				throw new java.lang.NullPointerException("charsetName");
			string n = javaName.Trim().ToUpperInvariant().Replace('_', '-');
			switch (n)
			{
				case "UTF8":
				case "UTF-8":
					return new UTF8Encoding(false);
				case "ISO8859-1":
				case "ISO-8859-1":
				case "8859-1":
				case "ISO8859-1:1987":
				case "LATIN1":
				case "ISO-LATIN-1":
					return Encoding.GetEncoding(28591);
				case "ASCII":
				case "US-ASCII":
				case "ASCII7":
					return Encoding.ASCII;
				case "UTF-16":
				case "UTF16":
				case "UNICODEBIG":
				case "UNICODE":
					bom = true;
					return new UnicodeEncoding(true, false);
				case "UTF-16BE":
				case "UNICODEBIGUNMARKED":
					return new UnicodeEncoding(true, false);
				case "UTF-16LE":
				case "UNICODELITTLEUNMARKED":
				// In Java, "UnicodeLittle" writes a little-endian byte-order mark (FF FE) first,
				// while "UnicodeLittleUnmarked" and "UTF-16LE" write none. This stub gives
				// "UNICODELITTLE" the unmarked encoding and leaves bom false, so getBytes omits
				// the mark.
				case "UNICODELITTLE":
					return new UnicodeEncoding(false, false);
			}
			try
			{
				int cp;
				if (n.StartsWith("CP", StringComparison.Ordinal) && int.TryParse(n.Substring(2), NumberStyles.None, CultureInfo.InvariantCulture, out cp))
					return Encoding.GetEncoding(cp);
				if (n.StartsWith("MS", StringComparison.Ordinal) && int.TryParse(n.Substring(2), NumberStyles.None, CultureInfo.InvariantCulture, out cp))
					return Encoding.GetEncoding(cp);
				if (n == "SJIS")
					return Encoding.GetEncoding(932);
				return Encoding.GetEncoding(javaName.Trim());
			}
			catch (Exception)
			{
				throw new java.io.UnsupportedEncodingException(javaName);
			}
		}
	}
}
