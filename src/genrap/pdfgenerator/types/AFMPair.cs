/*
 * Holds an immutable pair of ints. The set methods return a new pair and leave the receiver
 * unchanged, so instances can be shared freely. Equality compares both coordinates, and
 * GetHashCode computes its value once and caches it in the instance.
 */
using System;
using schema.runtime;
using schema.runtime.datatypes;
using schema.runtime.err;
using com.ms.vjsharp.cor;

namespace genrap.pdfgenerator.types
{
	public class AFMPair : ImmObject
	{
		private const int TYPE_HASH = -364171326;
		/// <summary>
		/// Cached hash code. 0 means "not yet computed", which is why GetHashCode never stores 0.
		/// </summary>
		private       int hash;
		
		private readonly int x;
		private readonly int y;
		private AFMPair(int x, int y)
		{
			this.hash = 0;
			this.x = x;
			this.y = y;
		}
		
		// --- Constructor
		public static AFMPair create(int x, int y)
		{
			// Both checks pass a constant true, so any two ints are accepted, including negatives
			// and zero.
			SchemaException.ensure(true);
			SchemaException.ensure(true);
			return new AFMPair(x, y);
		}

		// --- Getters
		public virtual int getX()
		{
			return x;
		}
		public virtual int getY()
		{
			return y;
		}
		
		// --- Changers
		public virtual AFMPair setX(int x)
		{
			SchemaException.ensure(true);
			return new AFMPair(x, y);
		}
		public virtual AFMPair setY(int y)
		{
			SchemaException.ensure(true);
			return new AFMPair(x, y);
		}


		public override bool Equals(Object obj)
		{
			return (obj is AFMPair && eq((AFMPair)obj));
		}
		public virtual bool eq(AFMPair obj)
		{
			if (obj == null)
				return false;
			if (this == obj)
				return true;

			return eqX(this, obj) && eqY(this, obj);
		}
		
		private static bool eqX(AFMPair o1, AFMPair o2)
		{
			int x1 = o1.getX();
			int x2 = o2.getX();
			return x1 == x2;
		}
		private static bool eqY(AFMPair o1, AFMPair o2)
		{
			int y1 = o1.getY();
			int y2 = o2.getY();
			return y1 == y2;
		}

		public override String ToString()
		{
			System.Text.StringBuilder buf = new System.Text.StringBuilder();
			buf.Append("{");
			buf.Append("x="); buf.Append(getX());
			buf.Append(", ");
			buf.Append("y="); buf.Append(getY());
			buf.Append("}");
			return buf.ToString();
		}

		public override int GetHashCode()
		{
			if (hash == 0)
			{
				// Each coordinate is offset by its own constant and XORed into the type seed. A
				// zero result is replaced by TYPE_HASH so that it cannot be mistaken for the empty
				// cache.
				int h = TYPE_HASH;
				h ^= x + -874699480 /* AFMPair.x*/;
				h ^= y + -874699479 /* AFMPair.y*/;
				hash = h == 0 ? TYPE_HASH : h;
			}
			return hash;
		}

		[JavaFlags(4227077)]
		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public virtual Object MemberwiseClone()
		{
			// The runtime helper's result is discarded. The copy returned is
			// base.MemberwiseClone's shallow copy, which also carries over the cached hash.
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
