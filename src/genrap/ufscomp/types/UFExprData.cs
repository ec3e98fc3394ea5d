/*
 * Immutable pair of a required ExtEntityAttrRef and an optional ExprFormat. create and setAttrRef
 * reject a null reference, while setFormat accepts null to drop the format; each setter returns a
 * new instance. Equality compares both parts with their eq methods, and the hash is computed once
 * and cached.
 */
using schema.runtime.err;
using schema.runtime;
using java.io;
using java.lang;
using java.math;
using java.util;
using schema.runtime.datatypes;
using genrap.ufn.intf.types;

namespace genrap.ufscomp.types
{
	public class UFExprData : ImmObject
	{
		private const int TYPE_HASH = 943417584;
		/// <summary>
		/// Filled lazily by GetHashCode; the only field written after construction.
		/// </summary>
		private int hash;

		private readonly ExtEntityAttrRef attrRef;
		private readonly ExprFormat format;

		private UFExprData(ExtEntityAttrRef attrRef, ExprFormat format)
		{
			hash = 0;
			this.attrRef = attrRef;
			this.format = format;
		}

		/// <summary>
		/// formatOrNull may be null; tryGetFormat then returns null.
		/// </summary>
		public static UFExprData create(ExtEntityAttrRef attrRef, ExprFormat formatOrNull)
		{
			SchemaException.ensure(attrRef != null);
			return new UFExprData(attrRef, formatOrNull);
		}

		public virtual ExtEntityAttrRef getAttrRef()
		{
			return attrRef;
		}

		public virtual ExprFormat tryGetFormat()
		{
			return format;
		}

		public virtual UFExprData setAttrRef(ExtEntityAttrRef attrRef)
		{
			SchemaException.ensure(attrRef != null);
			return new UFExprData(attrRef, format);
		}

		public virtual UFExprData setFormat(ExprFormat formatOrNull)
		{
			return new UFExprData(attrRef, formatOrNull);
		}

		public override bool Equals(object obj)
		{
			return ((obj is UFExprData) && eq((UFExprData)obj));
		}

		public virtual bool eq(UFExprData obj)
		{
			if (obj == null)
			{
				return false; // (optimization)
			}

			if (this == obj)
			{
				return true; // (copy)
			}

			// The reference is compared first; formats match when both are null, or when both are
			// present and eq.
			return (eqAttrRef(this, obj) && eqFormat(this, obj));
		}

		private static bool eqAttrRef(UFExprData o1, UFExprData o2)
		{
			ExtEntityAttrRef v1 = o1.getAttrRef();
			ExtEntityAttrRef v2 = o2.getAttrRef();
			return ((v1 == null) ? (v2 == null) : ((v2 != null) && v1.eq(v2)));
		}

		private static bool eqFormat(UFExprData o1, UFExprData o2)
		{
			ExprFormat v1 = o1.tryGetFormat();
			ExprFormat v2 = o2.tryGetFormat();
			return ((v1 == null) ? (v2 == null) : ((v2 != null) && v1.eq(v2)));
		}

		public override string ToString()
		{
			java.lang.StringBuffer sb = new java.lang.StringBuffer();
			sb.append("{");
			sb.append("attrRef=");
			sb.append(getAttrRef());
			sb.append(", ");
			sb.append("format=");
			sb.append(tryGetFormat());
			sb.append("}");
			return sb.ToString();
		}

		public override int GetHashCode()
		{
			if (hash == 0)
			{
				int temp = TYPE_HASH;
				// attrRef is dereferenced without a check because create and setAttrRef never
				// store null.
				temp ^= (attrRef.GetHashCode() + 1216427410);
				// A missing format contributes only its constant.
				temp ^= ((format != null) ? (format.GetHashCode() + 1701724487) : 1701724487);
				// A zero result becomes TYPE_HASH so that 0 stays the "not computed" marker for
				// the cache.
				hash = (temp != 0) ? temp : TYPE_HASH;
			}

			return hash;
		}
	}
}
