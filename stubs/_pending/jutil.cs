// Temporary declarations of other packages' types that jutil's code needs (deleted by the lead at merge).

namespace java.lang
{
	public abstract class Number
	{
		public abstract int intValue();
		public abstract long longValue();
		public abstract float floatValue();
		public abstract double doubleValue();
	}
}

namespace java.io
{
	public class PrintStream
	{
		public virtual void println(string s) { System.Console.WriteLine(s); }
	}
}
