// J# runtime replacement (stand-in for vjslib): java.util.BitSet.
using System.Text;

namespace java.util
{
	public class BitSet
	{
		private long[] bits;

		public BitSet() : this(64) { }

		public BitSet(int nbits)
		{
			if (nbits < 0)
				throw new java.lang.NegativeArraySizeException(nbits.ToString());
			bits = new long[(nbits + 63) >> 6];
		}

		private void ensure(int words)
		{
			if (bits.Length < words)
			{
				long[] n = new long[System.Math.Max(2 * bits.Length, words)];
				System.Array.Copy(bits, n, bits.Length);
				bits = n;
			}
		}

		public virtual bool get(int bitIndex)
		{
			if (bitIndex < 0)
				throw new java.lang.IndexOutOfBoundsException(bitIndex.ToString());
			int w = bitIndex >> 6;
			return w < bits.Length && (bits[w] & (1L << (bitIndex & 63))) != 0;
		}

		public virtual void set(int bitIndex)
		{
			if (bitIndex < 0)
				throw new java.lang.IndexOutOfBoundsException(bitIndex.ToString());
			ensure((bitIndex >> 6) + 1);
			bits[bitIndex >> 6] |= 1L << (bitIndex & 63);
		}

		public virtual void clear(int bitIndex)
		{
			if (bitIndex < 0)
				throw new java.lang.IndexOutOfBoundsException(bitIndex.ToString());
			int w = bitIndex >> 6;
			if (w < bits.Length)
				bits[w] &= ~(1L << (bitIndex & 63));
		}

		public virtual int size() { return bits.Length << 6; }

		public virtual int length()
		{
			for (int w = bits.Length - 1; w >= 0; w--)
				if (bits[w] != 0)
					for (int b = 63; b >= 0; b--)
						if ((bits[w] & (1L << b)) != 0)
							return (w << 6) + b + 1;
			return 0;
		}

		public override bool Equals(object o)
		{
			BitSet other = o as BitSet;
			if (other == null)
				return false;
			int n = System.Math.Max(bits.Length, other.bits.Length);
			for (int i = 0; i < n; i++)
				if ((i < bits.Length ? bits[i] : 0) != (i < other.bits.Length ? other.bits[i] : 0))
					return false;
			return true;
		}

		public override int GetHashCode()
		{
			long h = 1234;
			for (int i = bits.Length; --i >= 0; )
				h ^= bits[i] * (i + 1);
			return (int)((h >> 32) ^ h);
		}

		public override string ToString()
		{
			StringBuilder sb = new StringBuilder("{");
			bool first = true;
			for (int i = 0; i < bits.Length << 6; i++)
			{
				if (get(i))
				{
					if (!first)
						sb.Append(", ");
					first = false;
					sb.Append(i);
				}
			}
			return sb.Append('}').ToString();
		}
	}
}
