// J# runtime replacement (stand-in for vjslib): the Throwable-carrying side of java.lang.ExceptionInInitializerError
// and the J# helper that static initializers call on failure.

namespace java.lang
{
	public partial class ExceptionInInitializerError
	{
		private readonly Throwable exception;

		public ExceptionInInitializerError(Throwable thrown) : base(null, thrown)
		{
			this.exception = thrown;
		}

		public virtual Throwable getException()
		{
			return exception;
		}

		// What a failing Java static initializer does: an Error goes out unchanged, anything else inside an
		// ExceptionInInitializerError.
		public static void checkAndThrowException(Throwable t)
		{
			if (t is Error)
				throw (Error)t;
			throw new ExceptionInInitializerError(t);
		}
	}
}
