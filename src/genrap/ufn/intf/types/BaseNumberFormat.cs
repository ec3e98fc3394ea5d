/*
 * An immutable record of five number-format settings: a separator string, a count of digits after
 * it, a GroupFormat, a NumberFormat and a NegFormat. create and each setter reject null for the
 * four reference fields. The int field takes any value, including negative ones. Each setter
 * copies the other four fields into a new instance. Equality compares the fields in declared order
 * and stops at the first mismatch. The hash mixes every field and is cached.
 */
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;

using ocean.common;
using schema.runtime.err;

namespace genrap.ufn.intf.types
{
	[@JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class BaseNumberFormat : schema.runtime.datatypes.ImmObject
	{
		/// <summary>
		/// Seeds the hash mix, and replaces a final mix of 0 so the cache never stores its "not
		/// computed" marker.
		/// </summary>
		private const int TYPE_HASH = -162442703;
		/// <summary>
		/// Hash cache: 0 until GetHashCode first runs.
		/// </summary>
		[@JavaFlags(0)]
		private int hash;
		private readonly string digtSep;
		/// <summary>
		/// There is no range check on this field: create and setDigtsAfterSep accept any int.
		/// </summary>
		private readonly int digtsAfterSep;
		private readonly genrap.ufn.intf.types.GroupFormat grouping;
		private readonly genrap.ufn.intf.types.NumberFormat numberFormat;
		private readonly genrap.ufn.intf.types.NegFormat negFormat;
		private BaseNumberFormat(string digtSep, int digtsAfterSep, genrap.ufn.intf.types.GroupFormat grouping, genrap.ufn.intf.types.NumberFormat numberFormat, genrap.ufn.intf.types.NegFormat negFormat)
		{
			this.hash = 0;
			this.digtSep = digtSep;
			this.digtsAfterSep = digtsAfterSep;
			this.grouping = grouping;
			this.numberFormat = numberFormat;
			this.negFormat = negFormat;
		}
		public static genrap.ufn.intf.types.BaseNumberFormat create(string digtSep, int digtsAfterSep, genrap.ufn.intf.types.GroupFormat grouping, genrap.ufn.intf.types.NumberFormat numberFormat, genrap.ufn.intf.types.NegFormat negFormat)
		{
			SchemaException.ensure(digtSep != null);
			// ensure(true) always passes, so the int argument is taken unchecked while keeping one
			// check per field.
			SchemaException.ensure(true);
			SchemaException.ensure(grouping != null);
			SchemaException.ensure(numberFormat != null);
			SchemaException.ensure(negFormat != null);
			return new BaseNumberFormat(digtSep, digtsAfterSep, grouping, numberFormat, negFormat);
		}
		public virtual string getDigtSep()
		{
			return this.digtSep;
		}
		public virtual int getDigtsAfterSep()
		{
			return this.digtsAfterSep;
		}
		public virtual genrap.ufn.intf.types.GroupFormat getGrouping()
		{
			return this.grouping;
		}
		public virtual genrap.ufn.intf.types.NumberFormat getNumberFormat()
		{
			return this.numberFormat;
		}
		public virtual genrap.ufn.intf.types.NegFormat getNegFormat()
		{
			return this.negFormat;
		}
		/// <summary>
		/// Each setter checks only its own argument; the other fields come from the receiver, which
		/// already passed the same checks.
		/// </summary>
		public virtual genrap.ufn.intf.types.BaseNumberFormat setDigtSep(string digtSep)
		{
			SchemaException.ensure(digtSep != null);
			return new BaseNumberFormat(digtSep, this.digtsAfterSep, this.grouping, this.numberFormat, this.negFormat);
		}
		public virtual genrap.ufn.intf.types.BaseNumberFormat setDigtsAfterSep(int digtsAfterSep)
		{
			SchemaException.ensure(true);
			return new BaseNumberFormat(this.digtSep, digtsAfterSep, this.grouping, this.numberFormat, this.negFormat);
		}
		public virtual genrap.ufn.intf.types.BaseNumberFormat setGrouping(genrap.ufn.intf.types.GroupFormat grouping)
		{
			SchemaException.ensure(grouping != null);
			return new BaseNumberFormat(this.digtSep, this.digtsAfterSep, grouping, this.numberFormat, this.negFormat);
		}
		public virtual genrap.ufn.intf.types.BaseNumberFormat setNumberFormat(genrap.ufn.intf.types.NumberFormat numberFormat)
		{
			SchemaException.ensure(numberFormat != null);
			return new BaseNumberFormat(this.digtSep, this.digtsAfterSep, this.grouping, numberFormat, this.negFormat);
		}
		public virtual genrap.ufn.intf.types.BaseNumberFormat setNegFormat(genrap.ufn.intf.types.NegFormat negFormat)
		{
			SchemaException.ensure(negFormat != null);
			return new BaseNumberFormat(this.digtSep, this.digtsAfterSep, this.grouping, this.numberFormat, negFormat);
		}
		public override bool Equals(object obj)
		{
			if (!(obj is genrap.ufn.intf.types.BaseNumberFormat) || !eq((genrap.ufn.intf.types.BaseNumberFormat) obj))
			{
				return false;
			}
			return true;
		}
		[@JavaFlags(0)]
		public virtual bool eq(genrap.ufn.intf.types.BaseNumberFormat obj)
		{
			if (obj == null)
			{
				return false;
			}
			if (this == obj)
			{
				return true;
			}
			// Short-circuit order: the separator string is compared first and the negative format
			// last. The first field that differs ends the comparison.
			if (!BaseNumberFormat.eqDigtSep(this, obj) || !BaseNumberFormat.eqDigtsAfterSep(this, obj) || !BaseNumberFormat.eqGrouping(this, obj) || !BaseNumberFormat.eqNumberFormat(this, obj) || !BaseNumberFormat.eqNegFormat(this, obj))
			{
				return false;
			}
			return true;
		}
		private static bool eqDigtSep(genrap.ufn.intf.types.BaseNumberFormat o1, genrap.ufn.intf.types.BaseNumberFormat o2)
		{
			string a = o1.getDigtSep();
			string b = o2.getDigtSep();
			if (a == null)
			{
				if (b != null)
				{
					return false;
				}
			}
			else
			{
				// Strings are compared by content through StringImpl.equals, not by reference.
				if (b == null || !com.ms.vjsharp.lang.StringImpl.equals((string) a, (object) b))
				{
					return false;
				}
			}
			return true;
		}
		private static bool eqDigtsAfterSep(genrap.ufn.intf.types.BaseNumberFormat o1, genrap.ufn.intf.types.BaseNumberFormat o2)
		{
			int a = o1.getDigtsAfterSep();
			int b = o2.getDigtsAfterSep();
			// A plain integer comparison; two negative counts compare the same way as positive
			// ones.
			return (a == b ? 1 : 0) != 0;
		}
		private static bool eqGrouping(genrap.ufn.intf.types.BaseNumberFormat o1, genrap.ufn.intf.types.BaseNumberFormat o2)
		{
			genrap.ufn.intf.types.GroupFormat a = o1.getGrouping();
			genrap.ufn.intf.types.GroupFormat b = o2.getGrouping();
			if (a == null)
			{
				if (b != null)
				{
					return false;
				}
			}
			else
			{
				// Nested formats are compared with their own eq methods, not with Equals.
				if (b == null || !a.eq(b))
				{
					return false;
				}
			}
			return true;
		}
		private static bool eqNumberFormat(genrap.ufn.intf.types.BaseNumberFormat o1, genrap.ufn.intf.types.BaseNumberFormat o2)
		{
			genrap.ufn.intf.types.NumberFormat a = o1.getNumberFormat();
			genrap.ufn.intf.types.NumberFormat b = o2.getNumberFormat();
			if (a == null)
			{
				if (b != null)
				{
					return false;
				}
			}
			else
			{
				if (b == null || !a.eq(b))
				{
					return false;
				}
			}
			return true;
		}
		private static bool eqNegFormat(genrap.ufn.intf.types.BaseNumberFormat o1, genrap.ufn.intf.types.BaseNumberFormat o2)
		{
			genrap.ufn.intf.types.NegFormat a = o1.getNegFormat();
			genrap.ufn.intf.types.NegFormat b = o2.getNegFormat();
			if (a == null)
			{
				if (b != null)
				{
					return false;
				}
			}
			else
			{
				if (b == null || !a.eq(b))
				{
					return false;
				}
			}
			return true;
		}
		public override string ToString()
		{
			// Prints the fields in declared order, each nested format through its own ToString,
			// e.g. {digtSep=., digtsAfterSep=2, grouping=..., numberFormat=..., negFormat=...}.
			java.lang.StringBuffer b = new java.lang.StringBuffer();
			b.append("{");
			b.append("digtSep=");
			b.append(this.getDigtSep());
			b.append(", ");
			b.append("digtsAfterSep=");
			b.append(this.getDigtsAfterSep());
			b.append(", ");
			b.append("grouping=");
			b.append(this.getGrouping());
			b.append(", ");
			b.append("numberFormat=");
			b.append(this.getNumberFormat());
			b.append(", ");
			b.append("negFormat=");
			b.append(this.getNegFormat());
			b.append("}");
			return b.ToString();
		}
		public override int GetHashCode()
		{
			if (this.hash == 0)
			{
				// Each field's hash is first offset by its own constant and then XORed in. For
				// example, digtsAfterSep = 2 contributes 2 + 370051891 = 370051893. The offsets
				// keep two fields with equal hashes from cancelling each other out under XOR.
				int h = BaseNumberFormat.TYPE_HASH;
				h = h ^ (com.ms.vjsharp.lang.StringImpl.hashCode(this.digtSep) + -742894724);
				h = h ^ (this.digtsAfterSep + 370051891);
				// GetHashCode is called directly on the nested formats; create and the setters
				// ensure they are never null.
				h = h ^ (this.grouping.GetHashCode() + -993013165);
				h = h ^ (this.numberFormat.GetHashCode() + -2049281552);
				h = h ^ (this.negFormat.GetHashCode() + -1523935657);
				this.hash = h != 0?h:BaseNumberFormat.TYPE_HASH;
			}
			return this.hash;
		}
		[@JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		[@JavaFlags(4227077)]
		public virtual object MemberwiseClone()
		{
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
