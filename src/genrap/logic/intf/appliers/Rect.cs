/*
 * Rect is an immutable value of four integers x, y, w and h. create builds one, and each setter
 * returns a new copy with one field replaced. Equality, ToString and the hash all read the same
 * four fields. Since instances never change after construction, GetHashCode computes its value
 * once and caches it in the only mutable field.
 */
using System;
using System.Runtime.CompilerServices;
using genrap.logic.intf.appliers;
using java.lang;
using schema.runtime;
using schema.runtime.datatypes;
using schema.runtime.err;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;

namespace genrap.logic.intf.appliers
{
	[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class Rect : ImmObject
	{
		private const int TYPE_HASH = 2543108;
		/// <summary>
		/// Cached hash. Zero means not yet computed, which is why GetHashCode never stores zero.
		/// </summary>
		private int hash;
		private readonly int x;
		private readonly int y;
		private readonly int w;
		private readonly int h;
		
		/// <summary>
		/// Private, so construction goes through create or a setter. hash starts at zero so that
		/// the first GetHashCode call computes it.
		/// </summary>
		private Rect(int x, int y, int w, int h)
		{
			this.hash = 0;
			this.x = x;
			this.y = y;
			this.w = w;
			this.h = h;
		}
		
		public static Rect create(int x, int y, int w, int h)
		{
			SchemaException.ensure(true);
			SchemaException.ensure(true);
			SchemaException.ensure(true);
			SchemaException.ensure(true);
			return new Rect(x, y, w, h);
		}
		
		public virtual int getX()
		{
			return this.x;
		}
		
		public virtual int getY()
		{
			return this.y;
		}
		
		public virtual int getW()
		{
			return this.w;
		}
		
		public virtual int getH()
		{
			return this.h;
		}
		
		/// <summary>
		/// Returns a new Rect and leaves this one unchanged. The copy has its own hash cache,
		/// starting at zero.
		/// </summary>
		public virtual Rect setX(int x)
		{
			SchemaException.ensure(true);
			return new Rect(x, this.y, this.w, this.h);
		}
		
		public virtual Rect setY(int y)
		{
			SchemaException.ensure(true);
			return new Rect(this.x, y, this.w, this.h);
		}
		
		public virtual Rect setW(int w)
		{
			SchemaException.ensure(true);
			return new Rect(this.x, this.y, w, this.h);
		}
		
		public virtual Rect setH(int h)
		{
			SchemaException.ensure(true);
			return new Rect(this.x, this.y, this.w, h);
		}
		
		public override bool Equals(object obj)
		{
			return obj is Rect && this.eq((Rect)obj);
		}
		
		/// <summary>
		/// Null gives false, and the same reference gives true without reading fields. Otherwise
		/// all four fields must match; they are checked in order x, y, w, h, stopping at the first
		/// mismatch.
		/// </summary>
		public virtual bool eq(Rect obj)
		{
			if (null == obj)
			{
				return false;
			}
			else if (this == obj)
			{
				return true;
			}
			return Rect.eqX(this, obj) && Rect.eqY(this, obj) && Rect.eqW(this, obj) && Rect.eqH(this, obj);
		}
		
		private static bool eqX(Rect o1, Rect o2)
		{
			int o1X = o1.getX();
			int o2X = o2.getX();
			return o1X == o2X;
		}
		
		private static bool eqY(Rect o1, Rect o2)
		{
			int o1Y = o1.getY();
			int o2Y = o2.getY();
			return o1Y == o2Y;
		}
		
		private static bool eqW(Rect o1, Rect o2)
		{
			int o1W = o1.getW();
			int o2W = o2.getW();
			return o1W == o2W;
		}
		
		private static bool eqH(Rect o1, Rect o2)
		{
			int o1H = o1.getH();
			int o2H = o2.getH();
			return o1H == o2H;
		}
		
		/// <summary>
		/// For create(1, 2, 3, 4) this yields "{x=1, y=2, w=3, h=4}".
		/// </summary>
		public override System.String ToString()
		{
			StringBuffer strBuf = new StringBuffer();
			strBuf.append("{");
			strBuf.append("x=");
			strBuf.append(this.getX());
			strBuf.append(", ");
			strBuf.append("y=");
			strBuf.append(this.getY());
			strBuf.append(", ");
			strBuf.append("w=");
			strBuf.append(this.getW());
			strBuf.append(", ");
			strBuf.append("h=");
			strBuf.append(this.getH());
			strBuf.append("}");
			return strBuf.ToString();
		}
		
		public override int GetHashCode()
		{
			if (hash == 0)
			{
				int hash = TYPE_HASH;
				hash ^= x + - 874699480;
				hash ^= y + - 874699479;
				hash ^= w + - 874699481;
				hash ^= h + - 874699496;
				// A zero XOR result is replaced by TYPE_HASH, so the cache never holds the
				// not-computed marker and the work is not repeated.
				this.hash = hash != 0?hash:TYPE_HASH;
			}
			return this.hash;
		}
	}
}
