// J# runtime replacement (stand-in for vjslib): java.util.Random, Java's 48-bit linear congruential generator.
using System.Threading;

namespace java.util
{
	public class Random
	{
		private const long multiplier = 0x5DEECE66DL;
		private const long addend = 0xBL;
		private const long mask = (1L << 48) - 1;
		private static long seedUniquifier = 8682522807148012L;

		private long seed;
		private double nextNextGaussian;
		private bool haveNextNextGaussian;

		public Random() : this(unchecked(Interlocked.Increment(ref seedUniquifier) * 1181783497276652981L) ^ System.DateTime.UtcNow.Ticks) { }

		public Random(long seed) { setSeed(seed); }

		public virtual void setSeed(long seed)
		{
			lock (this)
			{
				this.seed = (seed ^ multiplier) & mask;
				haveNextNextGaussian = false;
			}
		}

		protected virtual int next(int bits)
		{
			lock (this)
			{
				seed = unchecked(seed * multiplier + addend) & mask;
				return (int)(long)((ulong)seed >> (48 - bits));
			}
		}

		public virtual void nextBytes(sbyte[] bytes)
		{
			for (int i = 0; i < bytes.Length; )
				for (int rnd = nextInt(), n = System.Math.Min(bytes.Length - i, 4); n-- > 0; rnd >>= 8)
					bytes[i++] = (sbyte)rnd;
		}

		public virtual int nextInt() { return next(32); }

		public virtual int nextInt(int n)
		{
			if (n <= 0)
				throw new java.lang.IllegalArgumentException("n must be positive");
			if ((n & -n) == n)
				return (int)((n * (long)next(31)) >> 31);
			int bits, val;
			do
			{
				bits = next(31);
				val = bits % n;
			}
			while (bits - val + (n - 1) < 0);
			return val;
		}

		public virtual long nextLong() { return unchecked(((long)next(32) << 32) + next(32)); }

		public virtual bool nextBoolean() { return next(1) != 0; }

		public virtual float nextFloat() { return next(24) / ((float)(1 << 24)); }

		public virtual double nextDouble() { return (((long)next(26) << 27) + next(27)) / (double)(1L << 53); }

		public virtual double nextGaussian()
		{
			lock (this)
			{
				if (haveNextNextGaussian)
				{
					haveNextNextGaussian = false;
					return nextNextGaussian;
				}
				double v1, v2, s;
				do
				{
					v1 = 2 * nextDouble() - 1;
					v2 = 2 * nextDouble() - 1;
					s = v1 * v1 + v2 * v2;
				}
				while (s >= 1 || s == 0);
				// Java computes this with StrictMath.sqrt and StrictMath.log. .NET Math.Log may
				// round the last bit differently, so gaussians can differ slightly from Java's for
				// the same seed.
				double multiplier = System.Math.Sqrt(-2 * System.Math.Log(s) / s);
				nextNextGaussian = v2 * multiplier;
				haveNextNextGaussian = true;
				return v1 * multiplier;
			}
		}
	}
}
