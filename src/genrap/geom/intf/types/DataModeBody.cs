/*
 * Immutable tagged union with five variants: variant 0 carries a LimitedTreeData, variant 1 an
 * ExprsText, and variants 2 to 4 carry nothing and are served as shared singletons. Callers build
 * values through the create* factories, test the tag with the is* methods and read payloads
 * through the as* accessors, which check the tag before casting. Equality compares the tag and
 * then the payload, and the hash is computed once and cached in a mutable field.
 */
using System;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using genrap.odl.intf.types.datatypes;
using genrap.reportschema;
using java.lang;
using ocean.common;
using schema.runtime.datatypes;
using schema.runtime.err;

namespace genrap.geom.intf.types
{
	[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class DataModeBody : ImmObject
	{
		private const int TYPE_HASH = 871283663;

		/// <summary>
		/// Cached hash code; 0 means not yet computed, so GetHashCode never stores 0 here.
		/// </summary>
		private  int hash;

		/// <summary>
		/// The payload-free variants are shared instances, so each factory call for them returns
		/// the same object.
		/// </summary>
		private static readonly DataModeBody CONST_ERRORINDATA = new DataModeBody(2);

		private static readonly DataModeBody CONST_EMPTYDATA = new DataModeBody(3);

		private static readonly DataModeBody CONST_MOREDATA = new DataModeBody(4);

		/// <summary>
		/// Tag selecting the variant: 0 data, 1 showFormulas, 2 errorInData, 3 emptyData, 4
		/// moreData.
		/// </summary>
		private readonly  int variant;

		private readonly  object value;

		private  DataModeBody(int variant)
		{
			hash = 0;
			this.variant = variant;
			value = null;
		}

		/// <summary>
		/// Used only by the payload variants; a null payload is refused through
		/// SchemaException.ensure, so value is null only for variants 2 to 4.
		/// </summary>
		private  DataModeBody(int variant, object value)
		{
			hash = 0;
			SchemaException.ensure(value != null);
			this.variant = variant;
			this.value = value;
		}

		public static DataModeBody createData(LimitedTreeData value)
		{
			return new DataModeBody(0, value);
		}

		public static DataModeBody createShowFormulas(ExprsText value)
		{
			return new DataModeBody(1, value);
		}

		public static DataModeBody createErrorInData()
		{
			return CONST_ERRORINDATA;
		}

		public static DataModeBody createEmptyData()
		{
			return CONST_EMPTYDATA;
		}

		public static DataModeBody createMoreData()
		{
			return CONST_MOREDATA;
		}

		public virtual bool isData()
		{
			return variant == 0;
		}

		public virtual LimitedTreeData asData()
		{
			// The tag check comes before the cast, so asking a non-data body for its data stops in
			// ensure rather than with a cast error.
			SchemaException.ensure(isData());
			return (LimitedTreeData)value;
		}

		public virtual bool isShowFormulas()
		{
			return variant == 1;
		}

		public virtual ExprsText asShowFormulas()
		{
			SchemaException.ensure(isShowFormulas());
			return (ExprsText)value;
		}

		public virtual bool isErrorInData()
		{
			return variant == 2;
		}

		public virtual bool isEmptyData()
		{
			return variant == 3;
		}

		public virtual bool isMoreData()
		{
			return variant == 4;
		}

		public virtual void match()
		{
			if (!isData() && !isShowFormulas() && !isErrorInData() && !isEmptyData() && !isMoreData())
			{
				throw Err.errM(this);
			}
		}

		/// <summary>
		/// Besides checking that the tag is known, this reads the payload of variants 0 and 1
		/// through their accessors, so the tag check inside each accessor runs too.
		/// </summary>
		public virtual void matchUnpack()
		{
			if (isData())
			{
				asData();
			}
			else if (isShowFormulas())
			{
				asShowFormulas();
			}
			else if (!isErrorInData() && !isEmptyData() && !isMoreData())
			{
				throw Err.errM(this);
			}
		}

		public override string ToString()
		{
			if (isData())
			{
				return new StringBuffer().append("data(").append(asData()).append(")").ToString();
			}
			if (isShowFormulas())
			{
				return new StringBuffer().append("showFormulas(").append(asShowFormulas()).append(")").ToString();
			}
			if (isErrorInData())
			{
				return "errorInData";
			}
			if (isEmptyData())
			{
				return "emptyData";
			}
			if (isMoreData())
			{
				return "moreData";
			}
			throw SchemaException.err();
		}

		public virtual bool eq(DataModeBody obj)
		{
			if (obj == null)
			{
				return false;
			}
			if (this == obj)
			{
				return true;
			}
			if (variant != obj.variant)
			{
				return false;
			}
			// Only the payload-free variants reach this with null, and two such bodies with the
			// same tag are equal.
			if (value == null)
			{
				return obj.value == null;
			}
			return obj.value != null && value.Equals(obj.value);
		}

		public  override bool Equals(object obj)
		{
			int retval__ = ((!(obj is DataModeBody)) || !eq((DataModeBody)obj)) ? 0 : 1;
			return retval__ != 0;
		}

		public  override int GetHashCode()
		{
			if (hash == 0)
			{
				// Seed from the tag: variant 2 gives 2*(2-79)+1601 = 1447 and variant 0 gives
				// 1601; it is then XORed with the payload hash, or with the type constant when
				// there is no payload.
				int retval__ = variant * (variant - 79) + 1601;
				if (value != null)
				{
					retval__ ^= ((!(value is string)) ? ObjectImpl.hashCode(value) : StringImpl.hashCode((string)value));
				}
				else
				{
					retval__ ^= 871283663;
				}
				// A result of 0 is replaced by the type constant so the cache check above does not
				// recompute it on every call.
				hash = ((retval__ == 0) ? 871283663 : retval__);
			}
			return hash;
		}

		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		[JavaFlags(4227077)]
		public virtual  object MemberwiseClone()
		{
			ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
