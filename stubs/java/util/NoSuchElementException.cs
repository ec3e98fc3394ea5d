// J# runtime replacement (stand-in for vjslib): java.util.NoSuchElementException and java.util.MissingResourceException.

namespace java.util
{
	public class NoSuchElementException : java.lang.RuntimeException
	{
		public NoSuchElementException() { }
		public NoSuchElementException(string message) : base(message) { }
	}

	public class MissingResourceException : java.lang.RuntimeException
	{
		private readonly string className;
		private readonly string key;

		public MissingResourceException(string s, string className, string key) : base(s)
		{
			this.className = className;
			this.key = key;
		}

		public virtual string getClassName() { return className; }
		public virtual string getKey() { return key; }
	}
}
