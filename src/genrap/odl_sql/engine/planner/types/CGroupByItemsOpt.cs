/*
 * Represents a result that is either an error, carried as a CGroupByItemsError, or a plain
 * CGroupByItems, tagged by the variant field. The create methods and mkError set the tag, and the
 * is/as pairs read it. asError and asItems fail through SchemaException.ensure when the tag does
 * not match, so callers test isError or isItems first. Like its payloads it is immutable, and its
 * equality and cached hash take both the tag and the payload into account.
 */
#pragma warning disable 108, 114, 439, 628, 1591

namespace genrap.odl_sql.engine.planner.types
{
	using System;
	
	using java.lang;
	using com.ms.vjsharp.lang;
	using com.ms.vjsharp.util;
	using com.ms.vjsharp.cor;
	
	using genrap.odl.intf.types.datatypes;
	using ocean.common;
	using schema.runtime.err;

	[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class CGroupByItemsOpt : schema.runtime.datatypes.ImmObject
	{
		private static readonly int TYPE_HASH = -164026010;
		private int hash;
		/// <summary>
		/// 0 marks the error variant and 1 the items variant; the private constructor is reached
		/// only through createError and createItems, which pass exactly these two values.
		/// </summary>
		private readonly int variant;
		private readonly object value;

		private CGroupByItemsOpt(int variant, object value)
		{
			this.hash = 0;
			SchemaException.ensure(value != null);
			this.variant = variant;
			this.value = value;
		}
		
		public static CGroupByItemsOpt createError(CGroupByItemsError value)
		{
			return new CGroupByItemsOpt(0, value);
		}
		
		public static CGroupByItemsOpt createItems(CGroupByItems value)
		{
			return new CGroupByItemsOpt(1, value);
		}
		
		/// <summary>
		/// Builds the error payload through CGroupByItemsError.create, so a null err or items fails
		/// there.
		/// </summary>
		public static CGroupByItemsOpt mkError(DataErrorInfo err, CGroupByItems items)
		{
			return createError(CGroupByItemsError.create(err, items));
		}
		
		public virtual bool isError()
		{
			return variant == 0;
		}
		
		public virtual CGroupByItemsError asError()
		{
			SchemaException.ensure(isError());
			return (CGroupByItemsError)value;
		}
		
		public virtual bool isItems()
		{
			return variant == 1;
		}
		
		public virtual CGroupByItems asItems()
		{
			SchemaException.ensure(isItems());
			return (CGroupByItems)value;
		}
		
		public virtual void match()
		{
			if (isError())
			{
			}
			else
			{
				if (isItems())
				{
				}
				else
				{
					throw Err.errM(this);
				}
			}
		}
		
		public virtual void matchUnpack()
		{
			if (isError())
			{
				this.asError();
			}
			else
			{
				if (isItems())
				{
					this.asItems();
				}
				else
				{
					throw Err.errM(this);
				}
			}
		}
		
		public override string ToString()
		{
			if (isError())
			{
				return new StringBuffer().append("error(").append(asError()).append(")").ToString();
			}
			else
			{
				if (isItems())
				{
					return new StringBuffer().append("items(").append(asItems()).append(")").ToString();
				}
				else
				{
					throw SchemaException.err();
				}
			}
		}
		
		public virtual bool eq(CGroupByItemsOpt obj)
		{
			if (obj == null) return false;
			if (this == obj) return true;
			// Different tags are never equal even if the payloads compare equal; the payload test
			// then uses the payload's own Equals override.
			if (variant != obj.variant) return false;
			if (value == null) return obj.value == null;
			return obj.value != null && value.Equals(obj.value);
		}
		
		public override bool Equals(object obj) { return obj is CGroupByItemsOpt && eq((CGroupByItemsOpt)obj); }
		
		public override int GetHashCode()
		{
			if (this.hash == 0)
			{
				// Seeds the hash from the tag: variant 0 gives 0*(0-79)+1601 = 1601, and variant 1
				// gives 1*(1-79)+1601 = 1523.
				int result = variant * (variant - 79) + 1601;
				if (value != null) result ^= value is string ? StringImpl.hashCode((string)value) : ObjectImpl.hashCode(value); else result ^= TYPE_HASH;
				hash = result != 0 ? result : TYPE_HASH;
			}
			return hash;
		}
		
		[JavaFlags(4227077)]
		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        public new virtual object MemberwiseClone()
		{
			ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
