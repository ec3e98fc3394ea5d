// J# runtime replacement (stand-in for vjslib): com.ms.vjsharp.lang.ThrowableWrapper, which turns a caught .NET
// exception into the java.lang.Throwable that Java code expects (the same object when it already is one).
using System;

namespace com.ms.vjsharp.lang
{
	public sealed class ThrowableWrapper
	{
		private ThrowableWrapper()
		{
		}

		public static java.lang.Throwable wrapThrowable(Exception e)
		{
			if (e == null)
				return null;
			java.lang.Throwable t = e as java.lang.Throwable;
			if (t != null)
				return t;
			if ((e is System.Reflection.TargetInvocationException || e is TypeInitializationException) && e.InnerException != null)
				return wrapThrowable(e.InnerException);
			string msg = e.Message;
			if (e is NullReferenceException || e is ArgumentNullException)
				return new java.lang.NullPointerException();
			if (e is IndexOutOfRangeException)
				return new java.lang.ArrayIndexOutOfBoundsException();
			if (e is ArgumentOutOfRangeException)
				return new java.lang.IndexOutOfBoundsException(msg);
			if (e is InvalidCastException)
				return new java.lang.ClassCastException(msg);
			if (e is DivideByZeroException)
				return new java.lang.ArithmeticException("/ by zero");
			if (e is ArithmeticException)
				return new java.lang.ArithmeticException(msg);
			if (e is OutOfMemoryException)
				return new java.lang.OutOfMemoryError(msg);
			if (e is ArrayTypeMismatchException)
				return new java.lang.ArrayStoreException(msg);
			if (e is FormatException)
				return new java.lang.NumberFormatException(msg);
			if (e is System.Threading.ThreadInterruptedException)
				return new java.lang.InterruptedException(msg);
			if (e is System.Threading.SynchronizationLockException)
				return new java.lang.IllegalMonitorStateException(msg);
			if (e is NotSupportedException || e is NotImplementedException)
				return new java.lang.UnsupportedOperationException(msg);
			if (e is ArgumentException)
				return new java.lang.IllegalArgumentException(msg);
			if (e is InvalidOperationException)
				return new java.lang.IllegalStateException(msg);
			if (e is System.IO.IOException || e is UnauthorizedAccessException || e is System.Net.Sockets.SocketException)
				return new java.io.IOException(msg);
			if (e is TypeLoadException)
				return new java.lang.NoClassDefFoundError(msg);
			if (e is MissingMethodException)
				return new java.lang.NoSuchMethodError(msg);
			// Anything else: an unchecked Java exception that carries the original as its cause.
			return new java.lang.RuntimeException(e.GetType().FullName + ": " + msg, e);
		}
	}
}
