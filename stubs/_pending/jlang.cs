// Temporary declarations (deleted at merge) of the types other helpers own that jlang's code uses.
namespace java.io
{
	public class PrintStream
	{
		internal PrintStream(System.IO.Stream s) { }
		public void print(string s) { }
		public void println(string s) { }
		public void flush() { }
	}

	public class IOException : java.lang.Exception
	{
		public IOException(string message) : base(message) { }
	}

	public class UnsupportedEncodingException : IOException
	{
		public UnsupportedEncodingException(string message) : base(message) { }
	}
}

namespace java.lang
{
	public partial class Throwable
	{
		public virtual void printStackTrace() { }
	}
}

namespace java.util
{
	public class Hashtable
	{
		public virtual object get(object key) { return null; }
		public virtual object put(object key, object value) { return null; }
	}

	public class Properties : Hashtable
	{
		public Properties() { }
		public virtual object setProperty(string key, string value) { return null; }
		public virtual string getProperty(string key) { return null; }
	}

	public class Locale
	{
		public string getLanguage() { return ""; }
	}
}

namespace java.net
{
	public sealed class URL
	{
		public URL(string spec) { }
	}
}
