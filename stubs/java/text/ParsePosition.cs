// J# runtime replacement (stand-in for vjslib): java.text.ParsePosition and java.text.ParseException.

namespace java.text
{
	public class ParsePosition
	{
		private int index;
		private int errorIndex = -1;

		public ParsePosition(int index) { this.index = index; }

		public virtual int getIndex() { return index; }
		public virtual void setIndex(int index) { this.index = index; }
		public virtual int getErrorIndex() { return errorIndex; }
		public virtual void setErrorIndex(int ei) { errorIndex = ei; }

		public override bool Equals(object obj)
		{
			ParsePosition p = obj as ParsePosition;
			return p != null && p.index == index && p.errorIndex == errorIndex;
		}

		public override int GetHashCode() { return (errorIndex << 16) | index; }

		public override string ToString() { return GetType().FullName + "[index=" + index + ",errorIndex=" + errorIndex + "]"; }
	}

	public class ParseException : java.lang.Exception
	{
		private readonly int errorOffset;

		public ParseException(string s, int errorOffset) : base(s) { this.errorOffset = errorOffset; }

		public virtual int getErrorOffset() { return errorOffset; }
	}
}
