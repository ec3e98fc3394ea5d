/*
 * Holds an immutable pair of boolean flags, first and last, with setters that return a new
 * instance and field-by-field equality. Either flag accepts every value, so the ensure(true) calls
 * in create and the setters never fail.
 */
using System;
using java.lang;

namespace genrap.manip.intf.types
{
	/*package*/ using System;

	/*package*/ /*public*/ /*final*/ /*class*/ public class FirstLastInsertPgNr : schema.runtime.datatypes.ImmObject
	{
		private const int TYPE_HASH = - 564771238;
		/*private*/ /*transient*/ private int hash;
		private readonly bool first;
		private readonly bool last;
		private FirstLastInsertPgNr(bool first, bool last)
		{
			hash = 0;
			this.first = first;
			this.last = last;
		}
		public static FirstLastInsertPgNr create(bool first, bool last)
		{
			schema.runtime.err.SchemaException.ensure(true);
			schema.runtime.err.SchemaException.ensure(true);
			return new FirstLastInsertPgNr(first, last);
		}
		public virtual bool getFirst()
		{
			return first;
		}
		public virtual bool getLast()
		{
			return last;
		}
		public virtual FirstLastInsertPgNr setFirst(bool first)
		{
			schema.runtime.err.SchemaException.ensure(true);
			return new FirstLastInsertPgNr(first, last);
		}
		public virtual FirstLastInsertPgNr setLast(bool last)
		{
			schema.runtime.err.SchemaException.ensure(true);
			return new FirstLastInsertPgNr(first, last);
		}
		public  override bool Equals(System.Object obj)
		{
			return obj is FirstLastInsertPgNr && eq((FirstLastInsertPgNr) obj);
		}
		public virtual bool eq(FirstLastInsertPgNr obj)
		{
			if (obj == null)
			{
				return false;
			}
			if ((System.Object) this == (System.Object) obj)
			{
				return true;
			}
			// Equal only when both flags match.
			return eqFirst(this, obj) && eqLast(this, obj);
		}
		/*private*/ /*static*/ private static bool eqFirst(FirstLastInsertPgNr o1, FirstLastInsertPgNr o2)
		{
			bool v1 = o1.getFirst();
			bool v2 = o2.getFirst();
			return v1 == v2;
		}
		/*private*/ /*static*/ private static bool eqLast(FirstLastInsertPgNr o1, FirstLastInsertPgNr o2)
		{
			bool v1 = o1.getLast();
			bool v2 = o2.getLast();
			return v1 == v2;
		}
		public override System.String ToString()
		{
			java.lang.StringBuffer buf;
			buf = new java.lang.StringBuffer();
			buf.append("{");
			buf.append("first=");
			// Flags are appended as booleans through StringBuffer.append, so the text reads like
			// {first=true, last=false}.
			buf.append(getFirst());
			buf.append(", ");
			buf.append("last=");
			buf.append(getLast());
			buf.append("}");
			return buf.ToString();
		}
		public  override int GetHashCode()
		{
			// Computed once and cached; 0 in hash means not yet computed.
			if (hash == 0)
			{
				int hc;
				hc = TYPE_HASH;
				// Each flag selects one of two constants to XOR in, so true and false contribute
				// different bits for first, and likewise for last.
				hc ^= first?- 1607852192:1607852191;
				hc ^= last?- 605884442:605884441;
				// A zero result is replaced by TYPE_HASH so that the cache is not recomputed on
				// each call.
				hash = (hc != 0)?hc:TYPE_HASH;
			}
			return hash;
		}
		/*protected*/ public virtual System.Object MemberwiseClone()
		{
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
		    return base.MemberwiseClone();
		}
	}
}
