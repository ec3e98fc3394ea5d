/*
 * Holds an immutable pair of a non-null DatePart and an integer index ix. The set methods return a
 * new instance with one field replaced and leave the original untouched, so each copy starts with
 * an uncomputed hash. Equality needs date parts that match through DatePart.eq and the same index;
 * the hash mixes both fields and is cached after first use.
 */
using System;
using System.Linq;
using System.Text;
using schema.runtime.datatypes;
using schema.runtime.err;
using schema.runtime.@internal.datatypes;
using ocean.common;
using com.ms.vjsharp.lang;

namespace genrap.manip.impl.types
{
	[J2CsMapping(new System.String[]{"schema/runtime/datatypes/ImmObject"})]
	public class DatePartWithPos:ImmObject
	{
		private const int TYPE_HASH = 1938976653;
		private int hash = 0;
		private readonly genrap.odl.intf.types.expr.DatePart datePart;
		private readonly int ix;
		// No checks here; create and setDatePart enforce the non-null date part before calling it.
		private DatePartWithPos(genrap.odl.intf.types.expr.DatePart datePart, int ix):base()
		{
			this.datePart = datePart;
			this.ix = ix;
		}
		
		public static DatePartWithPos create(genrap.odl.intf.types.expr.DatePart datePart, int ix)
		{
			// Any index value is accepted, negatives included; only the date part is checked.
			SchemaException.ensure(datePart != null);
            SchemaException.ensure(true);
			return new DatePartWithPos(datePart, ix);
		}
		
		public virtual genrap.odl.intf.types.expr.DatePart getDatePart()
		{
			return datePart;
		}

		public virtual int getIx()
		{
			return ix;
		}
		
		public virtual DatePartWithPos setDatePart(genrap.odl.intf.types.expr.DatePart datePart)
		{
			SchemaException.ensure(datePart != null);
			return new DatePartWithPos(datePart, ix);
		}

		public virtual DatePartWithPos setIx(int ix)
		{
            SchemaException.ensure(true);
			return new DatePartWithPos(datePart, ix);
		}

        public override System.Boolean Equals(Object obj)
		{
            return obj is DatePartWithPos && eq((DatePartWithPos) obj);
		}

		public virtual System.Boolean eq(DatePartWithPos obj)
		{
			if (obj == null)
				return false;
			if (this == obj)
				return true;
			if (!eqDatePart(this, obj) || !eqIx(this, obj))
			{
				return false;
			}
			return true;
		}
		
		private static System.Boolean eqDatePart(DatePartWithPos o1, DatePartWithPos o2)
		{
			genrap.odl.intf.types.expr.DatePart f1 = o1.getDatePart();
			genrap.odl.intf.types.expr.DatePart f2 = o2.getDatePart();
			// Null-safe compare: two nulls match, one null does not, otherwise DatePart.eq
			// decides.
			if (f1 == null?f2 != null:(f2 == null || !f1.eq(f2)))
			{
				return false;
			}
			return true;
		}
		
		private static System.Boolean eqIx(DatePartWithPos o1, DatePartWithPos o2)
		{
			int f1 = o1.getIx();
			int f2 = o2.getIx();
			if (f1 != f2)
			{
				return false;
			}
			return true;
		}

		public override System.String ToString()
		{
            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            sb.Append("{");
			sb.Append("datePart=");
            sb.Append(getDatePart());
			sb.Append(", ");
			sb.Append("ix=");
			sb.Append(getIx());
			sb.Append("}");
			return sb.ToString();
		}
		
		public override int GetHashCode()
		{
			if (0 == hash)
			{
				int h = TYPE_HASH;
				// Each field adds its own constant before the XOR, so for ix = 0 the next step
				// XORs in -1345880449.
				h ^= datePart.GetHashCode() + 293238289;
				h ^= ix + - 1345880449;
				// A mixed result of zero is stored as TYPE_HASH, since zero in the hash field
				// means not yet computed.
				hash = 0 != h?h:TYPE_HASH;
			}
			return hash;
		}

        [J2CsMapping(new String[] { "java/lang/CloneNotSupportedException" }, 1)]
        public virtual Object MemberwiseClone()
        {
            ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
	}
}
