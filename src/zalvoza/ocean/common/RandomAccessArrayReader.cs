// zalvoza.ocean.common.RandomAccessArrayReader: reads big-endian numbers from a byte array.
using System;

namespace zalvoza.ocean.common
{
	/// <summary>
	/// Reads a byte array from a current position forward, numbers in big-endian order as
	/// java.io.DataInput does (the order of TrueType tables). Reading past the end throws
	/// java.lang.ArrayIndexOutOfBoundsException.
	/// </summary>
	public class RandomAccessArrayReader
	{
		private readonly sbyte[] data;
		private int pos;

		public RandomAccessArrayReader(sbyte[] data)
		{
			global::ocean.common.Err.errN(data);
			this.data = data;
			this.pos = 0;
		}

		public virtual void skipBytes(int n)
		{
			pos += n;
		}

		public virtual short readShort()
		{
			int hi = readUnsigned();
			int lo = readUnsigned();
			return unchecked((short) ((hi << 8) | lo));
		}

		public virtual int readInt()
		{
			int b1 = readUnsigned();
			int b2 = readUnsigned();
			int b3 = readUnsigned();
			int b4 = readUnsigned();
			return (b1 << 24) | (b2 << 16) | (b3 << 8) | b4;
		}

		private int readUnsigned()
		{
			if (pos < 0 || pos >= data.Length)
			{
				throw new java.lang.ArrayIndexOutOfBoundsException("Position " + pos + " outside " + data.Length + " bytes");
			}
			return data[pos++] & 0xff;
		}
	}
}
