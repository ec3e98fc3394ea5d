/*
 * Java-style string helpers over .NET strings that walk characters by index and report "not found"
 * as -1. Substring searches find each candidate with the char overloads of indexOf/lastIndexOf and
 * then confirm the whole match with eqFirst. replace and replaceAll create a StringBuffer only on
 * the first hit, and otherwise return the input instance. Character tests and case mapping go to
 * java.lang.Character one char at a time.
 */
using java.lang;
using Object = object;
using String = System.String;
using System;
using System.Resources;
using ocean.common;
using ocean.fileaccess;
using ocean.models;
namespace ocean.common
{
	public class StringHelper
	{
		// Java's String.valueOf(Object): "null" for null, else the object's own text.
		public static System.String valueOf(object o)
		{
			return o == null ? "null" : o.ToString();
		}

		public static System.String trim(System.String data)
		{
			// After this loop start is the first non-whitespace index, or data.Length when every
			// character is whitespace.
			int start = 0;
			for (; start < data.Length; start++)
			{
				if (!isWhitespace(data[start]))
					break;
			}

			int end = data.Length;
			// The post-decrement leaves end on the last non-whitespace index, or -1 if there is
			// none; for "  ab " start is 2 and end is 3, giving Substring(2, 2), "ab".
			while (end-- > 0 && isWhitespace(data[end])) { }

			// When nothing needs trimming the same instance comes back, including for the empty
			// string, where end is -1.
			if (start == 0 && end == data.Length - 1)
				return data;
			if (end < start)
				return "";
			return data.Substring(start, end + 1 - start);
		}

		public static int lastIndexOf(char c, System.String text)
		{
			for (int i = text.Length; i-- > 0; )
			{
				if (text[i] == c)
					return i;
			}
			return -1;
		}

		public static int lastIndexOf(char c, int from, System.String text)
		{
			// A from past the end is clamped to the last index, and a negative from returns -1
			// without scanning.
			for (int i = (from >= text.Length ? text.Length - 1 : from); i >= 0; i--)
			{
				if (text[i] == c)
					return i;
			}
			return -1;
		}

		public static int indexOf(char c, System.String text)
		{
			int initial = 0, termin = text.Length;
			for (int i = initial; i < termin; i++)
			{
				if (text[i] == c)
					return i;
			}
			return -1;
		}

		public static int indexOf(char c, int from, System.String text)
		{
			// A negative from counts as 0, and a from at or past the end returns -1.
			int initial = from >= 0 ? from : 0, termin = text.Length;
			for (int i = initial; i < termin; i++)
			{
				if (text[i] == c)
					return i;
			}
			return -1;
		}

		public static System.Boolean endsWith(System.String match, System.String text)
		{
			if (match.Length > text.Length)
				return false;

			for (int matchI = match.Length, textI = text.Length; matchI-- > 0 && textI-- > 0; )
			{
				if (match[matchI] != text[textI])
					return false;
			}
			return true;
		}

		public static System.Boolean startsWith(System.String match, System.String text)
		{
			int termin = match.Length;
			if (termin > text.Length)
				return false;
			int matchI, textI;
			for (matchI = 0, textI = 0; matchI < termin; matchI++, textI++)
			{
				if (match[matchI] != text[textI])
					return false;
			}
			return true;
		}

		public static System.String replace(char c, char by,
		                                                     System.String text)
		{
			StringBuffer res = null;
			for (int i = 0; i < text.Length; i++)
			{
				char ch = text[i];
				if (ch == c)
				{
					// The buffer starts from the unchanged prefix, so text with no c is returned
					// as the same instance.
					if (res == null)
						res = new StringBuffer(text.Substring(0, i));
					res.append(by);
				}
				else if (res != null)
					res.append(ch);
			}
			return res != null ? res.ToString() : text;
		}

		public static int indexOf(System.String find, System.String inText)
		{
			return StringHelper.indexOf(find, 0, inText);
		}

		public static int indexOf(System.String find, int start, System.String inText)
		{
			int findS = find.Length;
			int inTextS = inText.Length;
			if (findS == 0)
				return java.lang.Math.max(MathHelper.min(start, inTextS), 0);
			if (findS > inTextS)
				return -1;
			int i;
			char firstChar = find[0];
			// i starts at start-1 so that the first ++i searches from start itself, and each
			// failed candidate resumes one past it. For "lo" in "hello", the 'l' at 2 fails and
			// the 'l' at 3 matches, giving 3.
			for (i = --start; (i = indexOf(firstChar, ++i, inText)) != -1; )
			{
				if (eqFirst(0, find, i, inText))
					return i;
			}
			return -1;
		}

		public static int lastIndexOf(System.String find, int start, System.String text)
		{
			int findS = find.Length;
			int textS = text.Length;
			if (findS == 0)
				return java.lang.Math.max(MathHelper.min(start, textS), -1);
			if (findS > textS)
				return -1;
			char firstChar = find[0];
			// The pre-increment cancels --i, so the backward search begins at start, clamped to
			// the last index. eqFirst's length check rejects candidates too near the end.
			for (int i = ++start; (i = lastIndexOf(firstChar, --i, text)) != -1; )
			{
				if (eqFirst(0, find, i, text))
					return i;
			}
			return -1;
		}

		private static bool eqFirst(int startFirst, System.String first,
			int startSecond, System.String second)
		{
			int termin = first.Length;
			// This rejects early when first's remainder is longer than second's, so the loop never
			// indexes past second.
			if (termin - startFirst > second.Length - startSecond) {
				return false;
			}
			while (startFirst < termin)
			{
				if (first[startFirst++] != second[startSecond++])
					return false;
			}
			return true;
		}
		public static System.String toLowerCase(System.String c)
		{
			int l = c.Length;
			StringBuffer res = new StringBuffer(l);
			for (int i = 0; i < l; i++)
			{
				res.append(toLowerCase(c[i]));
			}
			return res.ToString();
		}

		public static System.String toUpperCase(System.String c)
		{
			int l = c.Length;
			StringBuffer res = new StringBuffer(l);
			for (int i = 0; i < l; i++)
			{
				res.append(toUpperCase(c[i]));
			}
			return res.ToString();
		}

		public static System.String replaceAll(System.String text,
		                                                        System.String whatReplace,
		                                                        System.String forWhatReplace)
		{
			int whatReplaceS = whatReplace.Length;
			if (whatReplaceS == 0)
				return text;
			StringBuffer res = null;
			char first = whatReplace[0];
			// termin is the last index where whatReplace still fits. If text is shorter, termin is
			// negative and text is returned unchanged.
			int i = 0, termin = text.Length - whatReplaceS;
			while (i <= termin)
			{
				char toProcess = text[i];
				if (toProcess == first && eqFirst(0, whatReplace, i, text))
				{
					if (res == null)
						res = new StringBuffer(text.Substring(0, i));
					res.append(forWhatReplace);
					// Skipping the whole match keeps replacements non-overlapping and left to
					// right: replacing "aa" with "b" in "aaa" gives "ba".
					i += whatReplaceS;
				}
				else if (res != null)
				{
					res.append(toProcess);
					i++;
				}
				else
					i++;
			}
			// Characters after termin were never visited, so the tail from i is appended as is.
			return res != null ? res.append(text.Substring(i)).ToString() : text;
		}

		public static System.Boolean equalsIgnoreCase(System.String str1, System.String str2)
		{
			if (str1.Equals(str2))
				return true;
			int size = str1.Length;
			if (size != str2.Length)
				return false;
			for (int i = 0; i < size; i++)
			{
				if (toLowerCase(str1[i]) != toLowerCase(str2[i]))
					return false;
			}
			return true;
		}

		public static System.Boolean isWhitespace(char c)
		{
			return java.lang.Character.isWhitespace(c);
		}

		public static System.Boolean isLetter(char c)
		{
			return java.lang.Character.isLetter(c);
		}

		public static System.Boolean isDigit(char c)
		{
			return java.lang.Character.isDigit(c);
		}

		public static char toLowerCase(char c)
		{
			return java.lang.Character.toLowerCase(c);
		}

		public static char toUpperCase(char c)
		{
			return java.lang.Character.toUpperCase(c);
		}

		public static System.String cache(System.String string1)
		{
			// Returns the interned instance, so equal strings passed here share one reference.
			return System.String.Intern(string1);
		}
	} // StringHelper
} // ocean.common
