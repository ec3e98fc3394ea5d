/*
 * Holds an immutable width and height as two longs. The setters return a new Dim with one field
 * replaced. Equality compares both fields by value, and the hash is computed lazily from w and h.
 */
using System;
using OC = com.ms.vjsharp.cor;
using VJ = com.ms.vjsharp;
namespace genrap.renderschema
{
	[OC.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class Dim : schema.runtime.datatypes.ImmObject
	{
		private const int TYPE_HASH = 68712;

		/// <summary>
		/// Set lazily by GetHashCode, which follows
		/// eq.
		/// </summary>
		private int hash;
		private readonly long w;
		private readonly long h;

		private Dim(long w, long h)
		{
			this.hash = 0;
			this.w = w;
			this.h = h;
		}

		/// <summary>
		/// Accepts any long for both values, including zero and negative sizes.
		/// </summary>
		public static Dim create(long w, long h)
		{
			schema.runtime.err.SchemaException.ensure(true);
			schema.runtime.err.SchemaException.ensure(true);
			return new Dim(w, h);
		}

		public virtual long getW() { return this.w; }
		public virtual long getH() { return this.h; }

		public virtual Dim setW(long w)
		{
			schema.runtime.err.SchemaException.ensure(true);
			return new Dim(w, this.h);
		}

		public virtual Dim setH(long h)
		{
			schema.runtime.err.SchemaException.ensure(true);
			return new Dim(this.w, h);
		}

		public override bool Equals(Object obj)
		{
			return (obj is Dim) && (this.eq((Dim)obj));
		}

		public override int GetHashCode()
		{
			if (this.hash == 0)
			{
				// unchecked lets the multiplications wrap on overflow instead of throwing. For w=0
				// and h=0 both long hashes are 0, giving 68712*31*31 = 66032232.
				this.hash = unchecked((TYPE_HASH * 31 + this.w.GetHashCode()) * 31 + this.h.GetHashCode());
			}
			// If the formula yields zero, the sentinel stays zero and the same value is recomputed
			// on every call.
			return this.hash;
		}

		public virtual bool eq(Dim obj)
		{
			if (obj == null) { return false; }
			if ((Object)this == (Object)obj) { return true; }

			// Short-circuits, so h is not compared once the widths differ.
			return eqW(this, obj) &&
					eqH(this, obj);
		}

		private static bool eqW(Dim o1, Dim o2)
		{
			long c1 = o1.getW();
			long c2 = o2.getW();

			return (c1 == c2);
		}

		private static bool eqH(Dim o1, Dim o2)
		{
			long c1 = o1.getH();
			long c2 = o2.getH();

			return (c1 == c2);
		}

		/// <summary>
		/// For example, w=640 and h=480 produce "{w=640, h=480}".
		/// </summary>
		public override String ToString()
		{
			java.lang.StringBuffer str = new java.lang.StringBuffer();
			str.append("{");
			str.append("w=");
			str.append(this.getW());
			str.append(", ");
			str.append("h=");
			str.append(this.getH());
			str.append("}");
			return str.ToString();
		}

		[OC.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		[OC.JavaFlags(4227077)]
		public virtual Object MemberwiseClone()
		{
			VJ.lang.ObjectImpl.clone(this);

			return base.MemberwiseClone();
		}
	}
}
