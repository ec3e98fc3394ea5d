#region Using Directives

using oracle.jdbc.oracore;

#endregion

namespace oracle.jdbc.oracore
{
	/// <summary>
	/// Byte output stream that also lets already written bytes be replaced in place, so a length or
	/// offset can be filled in after the data that follows it has been written.
	/// </summary>
	public class PickleOutputStream : java.io.ByteArrayOutputStream
	{
		/// <summary> 
		/// Default pickle byte output stream constructor.
		/// </summary>
		public PickleOutputStream()
		{
		}

		/// <summary> 
		/// Constructs a pickle byte output stream of a specified size.
		/// </summary>
		/// <param name="size">size of the ouput stream</param>
		public PickleOutputStream(int size) : base(size)
		{
		}

		/// <summary> 
		/// Gets the current length of the output stream.
		/// </summary>
		/// <returns> 
		/// current length of the output stream
		/// </returns>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public virtual int offset()
		{
			return count;
		}

		/// <summary> 
		/// Replaces N bytes of data in the buffer by a byte array.
		/// </summary>
		/// <param name="position"> 
		/// starting position of the data to be replaced
		/// </param>
		/// <param name="bytes"> 
		/// a byte array that is used to replace
		/// </param>
		/// <param name="start"> 
		/// starting index in the byte array
		/// </param>
		/// <param name="length"> 
		/// number of bytes to be copied
		/// </param>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public virtual void overwrite(int position, sbyte[] bytes, int start, int length)
		{
			// Checks the bytes against the allocated buffer, not against count, so the overwrite
			// may reach past the bytes written so far without raising count. The test (start +
			// length) < 0 catches int overflow of the sum.
			if ((start < 0) || (start > bytes.Length) || (length < 0) || ((start + length) > bytes.Length) || ((start + length) < 0) || ((position + length) > buf.Length))
			{
				java.lang.IndexOutOfBoundsException e = new java.lang.IndexOutOfBoundsException();
				throw e;
			}

			if (length == 0)
				return;

			// Copies byte by byte in ascending order and leaves count unchanged, so offset()
			// reports the same length afterwards.
			for (int i = 0; (i < length); i++)
				buf[position + i] = bytes[start + i];
		}
	}
}
