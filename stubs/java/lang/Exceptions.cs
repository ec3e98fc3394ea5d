// J# runtime replacement (stand-in for vjslib): the java.lang exception and error classes.

namespace java.lang
{
	public class ArithmeticException : RuntimeException
	{
		public ArithmeticException() { }
		public ArithmeticException(string message) : base(message) { }
	}

	public class ArrayStoreException : RuntimeException
	{
		public ArrayStoreException() { }
		public ArrayStoreException(string message) : base(message) { }
	}

	public class ClassCastException : RuntimeException
	{
		public ClassCastException() { }
		public ClassCastException(string message) : base(message) { }
	}

	public class IllegalArgumentException : RuntimeException
	{
		public IllegalArgumentException() { }
		public IllegalArgumentException(string message) : base(message) { }
	}

	public class IllegalStateException : RuntimeException
	{
		public IllegalStateException() { }
		public IllegalStateException(string message) : base(message) { }
	}

	public class IndexOutOfBoundsException : RuntimeException
	{
		public IndexOutOfBoundsException() { }
		public IndexOutOfBoundsException(string message) : base(message) { }
	}

	public class NegativeArraySizeException : RuntimeException
	{
		public NegativeArraySizeException() { }
		public NegativeArraySizeException(string message) : base(message) { }
	}

	public class NullPointerException : RuntimeException
	{
		public NullPointerException() { }
		public NullPointerException(string message) : base(message) { }
	}

	public class IllegalMonitorStateException : RuntimeException
	{
		public IllegalMonitorStateException() { }
		public IllegalMonitorStateException(string message) : base(message) { }
	}

	public class IllegalThreadStateException : IllegalArgumentException
	{
		public IllegalThreadStateException() { }
		public IllegalThreadStateException(string message) : base(message) { }
	}

	public class UnsupportedOperationException : RuntimeException
	{
		public UnsupportedOperationException() { }
		public UnsupportedOperationException(string message) : base(message) { }
	}

	public class ArrayIndexOutOfBoundsException : IndexOutOfBoundsException
	{
		public ArrayIndexOutOfBoundsException() { }
		public ArrayIndexOutOfBoundsException(string message) : base(message) { }
	}

	public class StringIndexOutOfBoundsException : IndexOutOfBoundsException
	{
		public StringIndexOutOfBoundsException() { }
		public StringIndexOutOfBoundsException(string message) : base(message) { }
	}

	public class NumberFormatException : IllegalArgumentException
	{
		public NumberFormatException() { }
		public NumberFormatException(string message) : base(message) { }
	}

	public class ClassNotFoundException : Exception
	{
		public ClassNotFoundException() { }
		public ClassNotFoundException(string message) : base(message) { }
	}

	public class CloneNotSupportedException : Exception
	{
		public CloneNotSupportedException() { }
		public CloneNotSupportedException(string message) : base(message) { }
	}

	public class IllegalAccessException : Exception
	{
		public IllegalAccessException() { }
		public IllegalAccessException(string message) : base(message) { }
	}

	public class InstantiationException : Exception
	{
		public InstantiationException() { }
		public InstantiationException(string message) : base(message) { }
	}

	public class InterruptedException : Exception
	{
		public InterruptedException() { }
		public InterruptedException(string message) : base(message) { }
	}

	public class NoSuchMethodException : Exception
	{
		public NoSuchMethodException() { }
		public NoSuchMethodException(string message) : base(message) { }
	}

	public class LinkageError : Error
	{
		public LinkageError() { }
		public LinkageError(string message) : base(message) { }
		public LinkageError(string message, global::System.Exception cause) : base(message, cause) { }
	}

	public class VirtualMachineError : Error
	{
		public VirtualMachineError() { }
		public VirtualMachineError(string message) : base(message) { }
	}

	public partial class ExceptionInInitializerError : LinkageError
	{
		public ExceptionInInitializerError() { }
		public ExceptionInInitializerError(string message) : base(message) { }
	}

	public class NoClassDefFoundError : LinkageError
	{
		public NoClassDefFoundError() { }
		public NoClassDefFoundError(string message) : base(message) { }
	}

	public class IncompatibleClassChangeError : LinkageError
	{
		public IncompatibleClassChangeError() { }
		public IncompatibleClassChangeError(string message) : base(message) { }
	}

	public class UnsatisfiedLinkError : LinkageError
	{
		public UnsatisfiedLinkError() { }
		public UnsatisfiedLinkError(string message) : base(message) { }
	}

	public class NoSuchMethodError : IncompatibleClassChangeError
	{
		public NoSuchMethodError() { }
		public NoSuchMethodError(string message) : base(message) { }
	}

	public class OutOfMemoryError : VirtualMachineError
	{
		public OutOfMemoryError() { }
		public OutOfMemoryError(string message) : base(message) { }
	}
}
