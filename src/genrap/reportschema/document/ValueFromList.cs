/*
 * Holds exactly one of two alternatives, chosen by an integer variant: 0 carries a StaticValueList
 * and 1 a DynamicValueList, both kept in a single non-null Object field. The factories pass the
 * variant together with a payload of the matching type, so isStatic and isDynamic can test the
 * tag, while asStatic and asDynamic check it before casting. match, matchUnpack and ToString
 * branch on the tag in the same order. Equality needs the same tag and equal payloads, and the
 * hash is cached after the first call.
 */
namespace genrap.reportschema.document
{
	using System;
	using genrap.odl.intf.types.expr;
	using genrap.reportschema.document;
	using ocean.common;
	using schema.runtime.err;
	using com.ms.vjsharp.cor;
	using com.ms.vjsharp.lang;

	[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class ValueFromList : schema.runtime.datatypes.ImmObject
	{

    private const int TYPE_HASH = -1190757415;
    /// <summary>
    /// Lazily computed hash, where 0 means not yet computed; GetHashCode therefore never stores 0.
    /// </summary>
    private int hash;
    private readonly int variant;
    private readonly Object value;

		private ValueFromList(int variant, Object value)
		{
			this.hash = 0;
			// The payload is checked with SchemaException.ensure before any field is assigned.
			schema.runtime.err.SchemaException.ensure(value!= null);
			this.variant = variant;
			this.value = value;
		}

		public static genrap.reportschema.document.ValueFromList createStatic(genrap.reportschema.document.StaticValueList value)
		{
			return new genrap.reportschema.document.ValueFromList(0, (Object)value);
		}

		public static genrap.reportschema.document.ValueFromList createDynamic(genrap.reportschema.document.DynamicValueList value)
		{
			return new genrap.reportschema.document.ValueFromList(1, (Object)value);
		}

		public static genrap.reportschema.document.ValueFromList mkDynamic(genrap.odl.intf.types.expr.ForExpr forExpr, genrap.odl.intf.types.expr.ValueExpr column)
		{
			// Builds the DynamicValueList from forExpr and column through DynamicValueList.create,
			// then wraps it as variant 1.
			return createDynamic(genrap.reportschema.document.DynamicValueList.create(forExpr, column));
		}

		public virtual bool isStatic()
		{
			return variant==0;
		}

		public virtual genrap.reportschema.document.StaticValueList asStatic()
		{
			// The tag is checked before the cast, so a dynamic value does not reach the
			// StaticValueList cast here.
			schema.runtime.err.SchemaException.ensure(isStatic());
			return (genrap.reportschema.document.StaticValueList)value;
		}

		public virtual bool isDynamic()
		{
			return variant==1;
		}

		public virtual genrap.reportschema.document.DynamicValueList asDynamic()
		{
			schema.runtime.err.SchemaException.ensure(isDynamic());
			return (genrap.reportschema.document.DynamicValueList)value;
		}

		public virtual void match()
		{
			if (isStatic())
			{
			}
			else
			{
				if (isDynamic())
				{
				}
				else
				{
					throw ocean.common.Err.errM(this);
				}
			}
		}

		public virtual void matchUnpack()
		{
			if (isStatic())
			{
				// The result is not used; the call runs asStatic's tag check.
				this.asStatic();
			}
			else
			{
				if (isDynamic())
				{
					this.asDynamic();
				}
				else
				{
					throw ocean.common.Err.errM(this);
				}
			}
		}

		public override String ToString()
		{
			if (isStatic())
			{
				// Gives, for example, "static([a, b])", with the payload rendered by
				// StaticValueList's own ToString.
				return  new java.lang.StringBuffer().append( "static(").append( (Object)asStatic()).append( ")").ToString();
			}
			else
			{
				if (isDynamic())
				{
					return  new java.lang.StringBuffer().append( "dynamic(").append( (Object)asDynamic()).append( ")").ToString();
				}
				else
				{
					throw schema.runtime.err.SchemaException.err();
				}
			}
		}

		public virtual bool eq(genrap.reportschema.document.ValueFromList obj)
		{
			if (obj==null)
			{
				return false;
			}
			if ((Object)this==obj)
			{
				return true;
			}
			// Payloads are compared through their own Equals, so two static values match when
			// their StaticValueLists wrap equal arrays.
			return (variant==obj.variant) && (this.value == null ? obj.value == null : obj.value != null && this.value.Equals(obj.value));
		}

		public override bool Equals(Object obj)
		{
			return ( (obj is genrap.reportschema.document.ValueFromList) && eq( (genrap.reportschema.document.ValueFromList) obj));
		}

		public override int GetHashCode()
		{
			if (this.hash == 0)
			{
				// The tag seeds the hash: variant 0 gives 0*(0-79)+1601 = 1601 and variant 1 gives
				// 1*(1-79)+1601 = 1523, before the XOR with the payload's hash.
				int h = ( variant* (variant-79)+1601);
				if (this.value != null)
				{
					h = h^ (this.value is String? StringImpl.hashCode((String) this.value): ObjectImpl.hashCode(value));
				}
				else
				{
					h = h^ ( -1190757415);
				}
				// A computed 0 is swapped for -1190757415, so the zero test above keeps meaning
				// "not computed" and the value is not recomputed on every call.
				this.hash = (h != 0)?h:-1190757415;
			}
			return this.hash;
		}



		[JavaFlags(4227077)]
		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public virtual Object MemberwiseClone()
		{
			ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}		
	}
}
