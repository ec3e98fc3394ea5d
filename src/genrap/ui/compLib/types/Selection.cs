/*
 * Holds an immutable pair of ints named first and last, built by create or by setters that each
 * return a new instance. The ensure conditions hold for every int, so any values are accepted,
 * including negative ones or a first greater than last. Equality compares both ints directly. The
 * hash is computed lazily and cached, with zero reserved to mean not yet computed.
 */
namespace genrap.ui.compLib.types
{
using System;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using schema.runtime.err;
using java.lang;


	// Type:   Selection
	// Origin: struct
	
	[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class Selection:schema.runtime.datatypes.ImmObject
	{
		
		// private constructor Selection
		
		// state component: first
		// type: int
		private readonly int first;
		
		// state component: last
		// type: int
		private readonly int last;
		
		// private constructor Selection
		private Selection(int first, int last)
		{
			this.first = first;
			this.last = last;
		}
		
		// create
		public static genrap.ui.compLib.types.Selection create(int first, int last)
		{
			schema.runtime.err.SchemaException.ensure((first != 0 || first == 0));
			schema.runtime.err.SchemaException.ensure((last != 0 || last == 0));
			return new genrap.ui.compLib.types.Selection(first, last);
		}
		
		// getter::first
		public virtual int getFirst()
		{
			return this.first;
		}
		
		// getter::last
		public virtual int getLast()
		{
			return this.last;
		}
		private static int TYPE_HASH = 288002412;
		// setter::first
		public virtual genrap.ui.compLib.types.Selection setFirst(int first)
		{
			schema.runtime.err.SchemaException.ensure((first != 0 || first == 0));
			// Returns a new Selection that keeps last; the receiver does not change.
			return new genrap.ui.compLib.types.Selection(first, this.last);
		}
		
		// setter::last
		public virtual genrap.ui.compLib.types.Selection setLast(int last)
		{
			schema.runtime.err.SchemaException.ensure((last != 0 || last == 0));
			return new genrap.ui.compLib.types.Selection(this.first, last);
		}
		
		// equals
		public override bool Equals(object obj)
		{
			return obj is genrap.ui.compLib.types.Selection && eq((genrap.ui.compLib.types.Selection)obj);
		}
		
		// eq
		public virtual bool eq(genrap.ui.compLib.types.Selection obj)
		{
			if (obj == null)
			{
				return false;
			}
			if (this == obj)
			{
				return true;
			}
			// A plain int comparison, so Selection(2,5) equals any other Selection(2,5) but not
			// Selection(5,2).
			return eqFirst(this, obj) && eqLast(this, obj);
		}
		
		// eq::first
		private static bool eqFirst(genrap.ui.compLib.types.Selection o1, genrap.ui.compLib.types.Selection o2)
		{
			int c1 = o1.getFirst();
			int c2 = o2.getFirst();
			return c1 == c2;
		}
		
		// eq::last
		private static bool eqLast(genrap.ui.compLib.types.Selection o1, genrap.ui.compLib.types.Selection o2)
		{
			int c1 = o1.getLast();
			int c2 = o2.getLast();
			return c1 == c2;
		}
		
		// toString
		public override string ToString()
		{
			StringBuffer buf = new StringBuffer();
			buf.append("{");
			buf.append("first=");
			// For Selection(2,5) the text is {first=2, last=5}.
			buf.append(getFirst());
			buf.append(", ");
			buf.append("last=");
			buf.append(getLast());
			buf.append("}");
			return buf.ToString();
		}
		
		// hashCode
		public override int GetHashCode()
		{
			if (this.hash == 0)
			{
				int result = TYPE_HASH;
				// Each field gets its own constant added before the XOR. Only the cast is inside
				// unchecked, so the addition follows the build's overflow setting: it wraps under
				// the C# default and would throw in a checked build.
				result ^= ((this.first) + unchecked((int)(-1607852192)));
				result ^= ((this.last) + unchecked((int)(-605884442)));
				// A zero result would look like an empty cache, so TYPE_HASH is stored instead.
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
			return base.MemberwiseClone();
		}
	}
}
