/*
 * Holds an immutable pair of ints, width w and height h, with create and setters that each return
 * a new instance. The ensure conditions accept every int, so zero and negative sizes pass.
 * Equality compares both ints, and the hash is built once and cached.
 */
namespace genrap.ui.compLib.types
{
using System;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using schema.runtime.err;
using java.lang;


	// Type:   Size
	// Origin: struct
	
	[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class Size:schema.runtime.datatypes.ImmObject
	{
		
		// private constructor Size
		
		// state component: w
		// type: int
		private readonly int w;
		
		// state component: h
		// type: int
		private readonly int h;
		
		// private constructor Size
		private Size(int w, int h)
		{
			this.w = w;
			this.h = h;
		}
		
		// create
		public static genrap.ui.compLib.types.Size create(int w, int h)
		{
			schema.runtime.err.SchemaException.ensure((w != 0 || w == 0));
			schema.runtime.err.SchemaException.ensure((h != 0 || h == 0));
			return new genrap.ui.compLib.types.Size(w, h);
		}
		
		// getter::w
		public virtual int getW()
		{
			return this.w;
		}
		
		// getter::h
		public virtual int getH()
		{
			return this.h;
		}
		private static int TYPE_HASH = 2577441;
		// setter::w
		public virtual genrap.ui.compLib.types.Size setW(int w)
		{
			schema.runtime.err.SchemaException.ensure((w != 0 || w == 0));
			// Returns a new Size that keeps h; the receiver does not change.
			return new genrap.ui.compLib.types.Size(w, this.h);
		}
		
		// setter::h
		public virtual genrap.ui.compLib.types.Size setH(int h)
		{
			schema.runtime.err.SchemaException.ensure((h != 0 || h == 0));
			return new genrap.ui.compLib.types.Size(this.w, h);
		}
		
		// equals
		public override bool Equals(object obj)
		{
			return obj is genrap.ui.compLib.types.Size && eq((genrap.ui.compLib.types.Size)obj);
		}
		
		// eq
		public virtual bool eq(genrap.ui.compLib.types.Size obj)
		{
			if (obj == null)
			{
				return false;
			}
			if (this == obj)
			{
				return true;
			}
			// Size(640,480) equals another Size(640,480) but not Size(480,640).
			return eqW(this, obj) && eqH(this, obj);
		}
		
		// eq::w
		private static bool eqW(genrap.ui.compLib.types.Size o1, genrap.ui.compLib.types.Size o2)
		{
			int c1 = o1.getW();
			int c2 = o2.getW();
			return c1 == c2;
		}
		
		// eq::h
		private static bool eqH(genrap.ui.compLib.types.Size o1, genrap.ui.compLib.types.Size o2)
		{
			int c1 = o1.getH();
			int c2 = o2.getH();
			return c1 == c2;
		}
		
		// toString
		public override string ToString()
		{
			StringBuffer buf = new StringBuffer();
			buf.append("{");
			buf.append("w=");
			// Size(640,480) prints as {w=640, h=480}.
			buf.append(getW());
			buf.append(", ");
			buf.append("h=");
			buf.append(getH());
			buf.append("}");
			return buf.ToString();
		}
		
		// hashCode
		public override int GetHashCode()
		{
			if (this.hash == 0)
			{
				int result = TYPE_HASH;
				// The two offsets differ by 15, so whenever h equals w + 15 the two terms are
				// equal and cancel in the XOR, leaving TYPE_HASH. For example, Size(0,15) and
				// Size(10,25) both hash to 2577441.
				result ^= ((this.w) + unchecked((int)(-874699481)));
				result ^= ((this.h) + unchecked((int)(-874699496)));
				// A zero result would be read as an empty cache, so TYPE_HASH is stored instead.
				this.hash = (result != 0 ? result : TYPE_HASH);
			}
			return this.hash;
		}
		
		// field: hash
		private int hash = 0;
		
		// clone
		[JavaFlags(4227077)]
		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public virtual object MemberwiseClone()
		{
			ObjectImpl.clone(this);
			// This method has no override keyword, so it hides the inherited MemberwiseClone, and
			// the static type of the reference decides which one runs.
			return base.MemberwiseClone();
		}
	}
}
