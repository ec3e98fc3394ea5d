/*
 * Holds an immutable caret position (x, y) and a height as three longs. Each setter copies the
 * other two fields into a new instance. Equality compares all three fields by value. The hash is
 * built on the first call and cached.
 */
using System;
using OC = com.ms.vjsharp.cor;
using VJ = com.ms.vjsharp;
namespace genrap.renderschema
{
	[OC.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class CaretCoord : schema.runtime.datatypes.ImmObject
	{
		private const int TYPE_HASH = 135821650;

		/// <summary>
		/// Cached value hash of x, y and height, computed on the first call to GetHashCode; zero
		/// until then.
		/// </summary>
		private int hash;
		private readonly long x;
		private readonly long y;
		private readonly long height;

		private CaretCoord(long x, long y, long height)
		{
			this.hash = 0;
			this.x = x;
			this.y = y;
			this.height = height;
		}

		/// <summary>
		/// Accepts any long for all three values, including negative ones.
		/// </summary>
		public static CaretCoord create(long x, long y, long height)
		{
			schema.runtime.err.SchemaException.ensure(true);
			schema.runtime.err.SchemaException.ensure(true);
			schema.runtime.err.SchemaException.ensure(true);
			return new CaretCoord(x, y, height);
		}

		public virtual long getX() { return this.x; }
		public virtual long getY() { return this.y; }
		public virtual long getHeight() { return this.height; }

		public virtual CaretCoord setX(long x)
		{
			schema.runtime.err.SchemaException.ensure(true);
			return new CaretCoord(x, this.y, this.height);
		}

		public virtual CaretCoord setY(long y)
		{
			schema.runtime.err.SchemaException.ensure(true);
			return new CaretCoord(this.x, y, this.height);
		}

		public virtual CaretCoord setHeight(long height)
		{
			schema.runtime.err.SchemaException.ensure(true);
			return new CaretCoord(this.x, this.y, height);
		}

		public override bool Equals(Object obj)
		{
			return (obj is CaretCoord) && (this.eq((CaretCoord)obj));
		}

		public override int GetHashCode()
		{
			if (this.hash == 0)
			{
				int h = TYPE_HASH;
				// long.GetHashCode folds 64 bits into 32. The multiply-by-31 chain makes field
				// order matter, so swapping x and y usually changes the hash.
				h = h * 31 + this.x.GetHashCode();
				h = h * 31 + this.y.GetHashCode();
				h = h * 31 + this.height.GetHashCode();
				// A computed zero is stored but still reads as not cached, so it is recomputed on
				// each call with the same result.
				this.hash = h;
			}
			return this.hash;
		}

		public virtual bool eq(CaretCoord obj)
		{
			if (obj == null) { return false; }
			if ((Object)this == (Object)obj) { return true; }

			// Short-circuits, so the comparison stops at the first field that differs.
			return eqX(this, obj) &&
					eqY(this, obj) &&
					eqHeight(this, obj);
		}

		private static bool eqX(CaretCoord o1, CaretCoord o2)
		{
			long c1 = o1.getX();
			long c2 = o2.getX();

			return (c1 == c2);
		}

		private static bool eqY(CaretCoord o1, CaretCoord o2)
		{
			long c1 = o1.getY();
			long c2 = o2.getY();

			return (c1 == c2);
		}

		private static bool eqHeight(CaretCoord o1, CaretCoord o2)
		{
			long c1 = o1.getHeight();
			long c2 = o2.getHeight();

			return (c1 == c2);
		}

		/// <summary>
		/// For example, x=3, y=5 and height=12 produce "{x=3, y=5, height=12}".
		/// </summary>
		public override String ToString()
		{
			java.lang.StringBuffer str = new java.lang.StringBuffer();
			str.append("{");
			str.append("x=");
			str.append(this.getX());
			str.append(", ");
			str.append("y=");
			str.append(this.getY());
			str.append(", ");
			str.append("height=");
			str.append(this.getHeight());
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
