/*
 * Represents one of three fixed element kinds (known, unknown, other) as shared instances chosen
 * by an integer variant. The factory methods hand out the static instances, and the predicates,
 * ToString, equality and hash code all branch on that same integer.
 */
using System;
namespace schema.schemaxml.reader.types
{
	using ocean.common;
	using schema.runtime.datatypes;
	using schema.runtime.err;
	[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class ElemType:ImmObject
	{
		private const int TYPE_HASH = 55808905;
		
		private static readonly ElemType CONST_KNOWN = new ElemType(0);
		private static readonly ElemType CONST_UNKNOWN = new ElemType(1);
		private static readonly ElemType CONST_OTHER = new ElemType(2);
		
		/// <summary>
		/// Holds 0, 1 or 2, since the private constructor is called only for the three constants.
		/// </summary>
		private readonly int variant;
		
		private ElemType(int variant)
		{
			this.variant = variant;
		}
		
		/// <summary>
		/// Returns the shared instance rather than a new object, so two results are the same
		/// reference as well as equal.
		/// </summary>
		public static ElemType createKnown()
		{
			return CONST_KNOWN;
		}
		
		public static ElemType createUnknown()
		{
			return CONST_UNKNOWN;
		}
		
		public static ElemType createOther()
		{
			return CONST_OTHER;
		}
		
		public virtual void  match()
		{
			if (isKnown())
			{
			}
			else if (isUnknown())
			{
			}
			else if (isOther())
			{
			}
			else
				throw Err.errM(this);
		}
		
		public virtual bool isKnown()
		{
			return variant == 0;
		}
		
		public virtual bool isUnknown()
		{
			return variant == 1;
		}
		
		public virtual bool isOther()
		{
			return variant == 2;
		}
		
		public override System.String ToString()
		{
			System.String result;
			if (isKnown())
				result = "known";
			else if (isUnknown())
				result = "unknown";
			else if (isOther())
				result = "other";
			else
				throw SchemaException.err();
			return result;
		}
		
		public virtual bool eq(ElemType obj)
		{
			bool result = false;
			// The cast to object makes this a plain reference test, so a null argument yields
			// false without reading its variant.
			if ((System.Object) obj == null)
				result = false;
			else
				result = variant == obj.variant;
			return result;
		}
		
		public override bool Equals(System.Object obj)
		{
			// A type test comes first, so a null or non-ElemType argument gives false, and equal
			// objects share a variant and therefore a hash code.
			return (obj is ElemType) && eq((ElemType) obj);
		}
		
		public override int GetHashCode()
		{
			// The + binds tighter than ^, so this is (variant*(variant-79)+1601) XOR TYPE_HASH;
			// the left side is 1601 for variant 0, 1*(-78)+1601 = 1523 for variant 1 and
			// 2*(-77)+1601 = 1447 for variant 2.
			int result = variant * (variant - 79) + 1601 ^ TYPE_HASH;
			return result;
		}

		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		[com.ms.vjsharp.cor.JavaFlags(0x408005)]
		public virtual object MemberwiseClone()
		{
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
