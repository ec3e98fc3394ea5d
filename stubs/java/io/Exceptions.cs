// J# runtime replacement (stand-in for vjslib): the java.io exception classes and the Serializable marker.

namespace java.io
{
	public interface Serializable
	{
	}

	public class IOException : java.lang.Exception
	{
		public IOException() { }
		public IOException(string message) : base(message) { }
		/// <summary>
		/// The cause is a .NET exception here, where Java's constructor takes a Throwable.
		/// </summary>
		public IOException(string message, global::System.Exception cause) : base(message, cause) { }
	}

	public class FileNotFoundException : IOException
	{
		public FileNotFoundException() { }
		public FileNotFoundException(string message) : base(message) { }
	}

	public class EOFException : IOException
	{
		public EOFException() { }
		public EOFException(string message) : base(message) { }
	}

	public class InterruptedIOException : IOException
	{
		public int bytesTransferred;
		public InterruptedIOException() { }
		public InterruptedIOException(string message) : base(message) { }
	}

	public class UTFDataFormatException : IOException
	{
		public UTFDataFormatException() { }
		public UTFDataFormatException(string message) : base(message) { }
	}

	public class UnsupportedEncodingException : IOException
	{
		public UnsupportedEncodingException() { }
		public UnsupportedEncodingException(string message) : base(message) { }
	}

	public class ObjectStreamException : IOException
	{
		public ObjectStreamException() { }
		public ObjectStreamException(string message) : base(message) { }
	}

	public class StreamCorruptedException : ObjectStreamException
	{
		public StreamCorruptedException() { }
		public StreamCorruptedException(string message) : base(message) { }
	}

	public class NotSerializableException : ObjectStreamException
	{
		public NotSerializableException() { }
		public NotSerializableException(string message) : base(message) { }
	}
}
