// Java-style string operations (java.lang.String semantics on .NET strings) used by code converted from J#: Genrap.Types.StringHelper and CSharpSupport.
namespace Genrap.Types
{
	/// <summary>
	/// Indices are UTF-16 positions as in Java; "not found" is -1. substring takes begin and end
	/// (exclusive) like Java, not begin and length like .NET, and throws on a range outside the
	/// string as Java does.
	/// </summary>
	public class StringHelper
	{
		public static int length(string s)
		{
			return s.Length;
		}

		public static string substring(string s, int begin)
		{
			return s.Substring(begin);
		}

		public static string substring(string s, int begin, int end)
		{
			return s.Substring(begin, end - begin);
		}

		public static int indexOf(string s, char c)
		{
			return s.IndexOf(c);
		}

		public static int indexOf(string s, char c, int from)
		{
			return from >= s.Length ? -1 : s.IndexOf(c, System.Math.Max(from, 0));
		}

		public static int indexOf(string s, string find)
		{
			return s.IndexOf(find, System.StringComparison.Ordinal);
		}

		public static int indexOf(string s, string find, int from)
		{
			if (from < 0)
			{
				from = 0;
			}
			if (from > s.Length)
			{
				return find.Length == 0 ? s.Length : -1;
			}
			return s.IndexOf(find, from, System.StringComparison.Ordinal);
		}

		public static int lastIndexOf(string s, char c)
		{
			return s.LastIndexOf(c);
		}

		/// <summary>
		/// Like Java's trim: removes leading and trailing characters up to U+0020 (spaces and
		/// control characters).
		/// </summary>
		public static string trim(string s)
		{
			int begin = 0;
			int end = s.Length;
			while (begin < end && s[begin] <= ' ')
			{
				begin++;
			}
			while (end > begin && s[end - 1] <= ' ')
			{
				end--;
			}
			return s.Substring(begin, end - begin);
		}

		public static bool isDigit(char c)
		{
			return char.IsDigit(c);
		}

		public static bool isLetter(char c)
		{
			return char.IsLetter(c);
		}
	}

	public class CSharpSupport
	{
		/// <summary>
		/// Java's String.valueOf(char): the one-character string.
		/// </summary>
		public static string valueOf(char c)
		{
			return c.ToString();
		}

		/// <summary>
		/// Java's String.valueOf(Object) for a string: the string itself, "null" for null.
		/// </summary>
		public static string valueOf(string s)
		{
			return s == null ? "null" : s;
		}
	}
}
