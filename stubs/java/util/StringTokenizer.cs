// J# runtime replacement (stand-in for vjslib): java.util.StringTokenizer.

namespace java.util
{
	public class StringTokenizer : Enumeration
	{
		private int currentPosition;
		private int newPosition = -1;
		private readonly int maxPosition;
		private readonly string str;
		private string delimiters;
		private readonly bool retDelims;
		private bool delimsChanged;

		public StringTokenizer(string str, string delim, bool returnDelims)
		{
			if (str == null)
				throw new java.lang.NullPointerException();
			this.str = str;
			maxPosition = str.Length;
			delimiters = delim;
			retDelims = returnDelims;
		}

		public StringTokenizer(string str, string delim) : this(str, delim, false) { }
		public StringTokenizer(string str) : this(str, " \t\n\r\f", false) { }

		/// <summary>
		/// Delimiters match one UTF-16 char at a time. Java also matches a supplementary-plane
		/// delimiter as a whole code point, which this stub cannot do.
		/// </summary>
		private bool isDelim(char c) { return delimiters != null && delimiters.IndexOf(c) >= 0; }

		private int skipDelimiters(int startPos)
		{
			if (delimiters == null)
				throw new java.lang.NullPointerException();
			int position = startPos;
			while (!retDelims && position < maxPosition && isDelim(str[position]))
				position++;
			return position;
		}

		private int scanToken(int startPos)
		{
			int position = startPos;
			while (position < maxPosition && !isDelim(str[position]))
				position++;
			if (retDelims && startPos == position && position < maxPosition && isDelim(str[position]))
				position++;
			return position;
		}

		public virtual bool hasMoreTokens()
		{
			newPosition = skipDelimiters(currentPosition);
			return newPosition < maxPosition;
		}

		public virtual string nextToken()
		{
			currentPosition = (newPosition >= 0 && !delimsChanged) ? newPosition : skipDelimiters(currentPosition);
			delimsChanged = false;
			newPosition = -1;
			if (currentPosition >= maxPosition)
				throw new NoSuchElementException();
			int start = currentPosition;
			currentPosition = scanToken(currentPosition);
			return str.Substring(start, currentPosition - start);
		}

		public virtual string nextToken(string delim)
		{
			delimiters = delim;
			delimsChanged = true;
			return nextToken();
		}

		public virtual bool hasMoreElements() { return hasMoreTokens(); }
		public virtual object nextElement() { return nextToken(); }

		public virtual int countTokens()
		{
			int count = 0;
			int currpos = currentPosition;
			while (currpos < maxPosition)
			{
				currpos = skipDelimiters(currpos);
				if (currpos >= maxPosition)
					break;
				currpos = scanToken(currpos);
				count++;
			}
			return count;
		}
	}
}
