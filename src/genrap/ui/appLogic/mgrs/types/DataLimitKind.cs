/*
 * An immutable two-valued kind, with one shared instance per value: variant 0 means fetch-all and
 * variant 1 means row-limit. The factory methods return those cached constants rather than new
 * objects. The is-queries, match, ToString, equality and hashing all branch on the variant, and
 * match and ToString throw for any other variant.
 */
using System;

namespace genrap.ui.appLogic.mgrs.types
{
	[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class DataLimitKind : schema.runtime.datatypes.ImmObject
	{
		private const int TYPE_HASH = 737740101;
		private static readonly genrap.ui.appLogic.mgrs.types.DataLimitKind CONST_FETCHALL = new genrap.ui.appLogic.mgrs.types.DataLimitKind(0);
		private static readonly genrap.ui.appLogic.mgrs.types.DataLimitKind CONST_ROWLIMIT = new genrap.ui.appLogic.mgrs.types.DataLimitKind(1);
		private readonly int variant;
		/// <summary>
		/// Private, so the two static constants are the only instances besides copies made by
		/// MemberwiseClone.
		/// </summary>
		private DataLimitKind(int variant)
		{
			this.variant = variant;
		}
		public static genrap.ui.appLogic.mgrs.types.DataLimitKind createFetchAll()
		{
			return genrap.ui.appLogic.mgrs.types.DataLimitKind.CONST_FETCHALL;
		}
		public static genrap.ui.appLogic.mgrs.types.DataLimitKind createRowLimit()
		{
			return genrap.ui.appLogic.mgrs.types.DataLimitKind.CONST_ROWLIMIT;
		}
		public virtual void match()
		{
			if (isFetchAll()){}
			else if (isRowLimit()){}
			else
			{
				// Reached only for a variant other than 0 or 1, which neither factory produces;
				// match has no other effect.
				throw ocean.common.Err.errM(this);
			}
		}
		public virtual bool isFetchAll()
		{
			// The two queries test one int, so at most one of them is true.
			return (((variant == 0)?1:0)) != 0;
		}
		public virtual bool isRowLimit()
		{
			return (((variant == 1)?1:0)) != 0;
		}
		public  override System.String ToString()
		{
			if (isFetchAll())
			{
			    return "fetchAll";
			}
			else if (isRowLimit())
			{
			    return "rowLimit";
			}
			else
			{
				throw schema.runtime.err.SchemaException.err();
			}
		}
		
		public virtual  bool eq(genrap.ui.appLogic.mgrs.types.DataLimitKind obj)
		{
			if (obj == null)
			{
				return false;
			}
			// Compares by variant rather than by reference, so a clone of a constant still counts
			// as equal.
			return (((variant == obj.variant)?1:0)) != 0;
		}
		
		public  override bool Equals(System.Object obj)
		{
			return (((obj is genrap.ui.appLogic.mgrs.types.DataLimitKind) && eq((genrap.ui.appLogic.mgrs.types.DataLimitKind) obj)?1:0)) != 0;
		}
		
		public  override int GetHashCode()
		{
			// Multiplication binds tighter than XOR, so the expression is
			// (variant*(variant-79)+1601) ^ TYPE_HASH. That gives 1601 for variant 0 and 1523 for
			// variant 1 before the XOR.
			return variant * (variant - 79) + 1601 ^ TYPE_HASH;
		}
		
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		[com.ms.vjsharp.cor.JavaFlags(4227077)]
		public virtual System.Object MemberwiseClone()
		{
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			// The copy is shallow and keeps the same variant, so eq treats it as equal to its
			// source constant.
			return (System.Object) base.MemberwiseClone();
		}
	}
}
