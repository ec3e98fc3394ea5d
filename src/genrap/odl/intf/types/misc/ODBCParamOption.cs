/*
 * Models an optional ODBC parameter as a tagged value: variant 0 is a single shared "none"
 * instance with no payload, and variant 1 wraps an ODBCParameter. Callers build values only
 * through createNone and createParam, test the case with isNone or isParam, and read the payload
 * with asParam, which checks the variant first. Equality, ToString and the cached hash all switch
 * on the same variant number.
 */
using System;
using com.ms.vjsharp.util;
using com.ms.vjsharp.lang;
using schema.runtime.err;
using ocean.common;
using genrap.odl.intf.types.server;
using schema.runtime.datatypes;

namespace genrap.odl.intf.types.misc
{
	public class ODBCParamOption : ImmObject
	{
		private const int TYPE_HASH = -936172372;
		/// <summary>
		/// Cached hash code; 0 means not yet computed, which is why GetHashCode stores TYPE_HASH in
		/// place of a computed 0.
		/// </summary>
		private int hash = 0;

		/// <summary>
		/// createNone returns this one instance, so all none values are the same object and eq
		/// succeeds on the reference check.
		/// </summary>
		private static readonly ODBCParamOption CONST_NONE = new ODBCParamOption(0);

		private readonly int variant;
		private readonly System.Object value_Renamed;

		private ODBCParamOption(int variant)
		{
			hash = 0;
			this.variant = variant;
			value_Renamed = null;
		}

		/// <summary>
		/// Payload constructor: a null value is passed to SchemaException.ensure(false) before the
		/// fields are set, so createParam(null) goes through that check.
		/// </summary>
		private ODBCParamOption(int variant, System.Object value)
		{
			hash = 0;
			if (value == null)
			{
				SchemaException.ensure(false);
			}
			this.variant = variant;
			this.value_Renamed = value;
		}

		public static ODBCParamOption createNone()
		{
			return CONST_NONE;
		}

		public static ODBCParamOption createParam(ODBCParameter value)
		{
			return new ODBCParamOption(1, value);
		}

		public virtual bool isNone()
		{
			return this.variant == 0;
		}

		public virtual bool isParam()
		{
			return this.variant == 1;
		}

		public virtual ODBCParameter asParam()
		{
			// Reading the payload of a none value sends false to SchemaException.ensure before the
			// cast is tried.
			SchemaException.ensure(isParam());
			return (ODBCParameter)value_Renamed;
		}

		public virtual void  match()
		{
			if (isNone())
			{
			}
			else if (isParam())
			{
			}
			else
			{
				throw Err.errM(this);
			}
		}

		public virtual void  matchUnpack()
		{
			if (isNone())
			{
			}
			else if (isParam())
			{
				asParam();
			}
			else
			{
				throw Err.errM(this);
			}
		}

		public override System.String ToString()
		{
			if (isNone())
			{
				return "none";
			}
			else if (isParam())
			{
				return "param(" + asParam() + ")";
			}
			else
			{
				throw SchemaException.err();
			}
		}


		public virtual bool eq(ODBCParamOption obj)
		{
			ODBCParamOption o1;
			ODBCParamOption o2;
			if (obj == null)
			{
				return false;
			}
			if ((System.Object) this == (System.Object) obj)
			{
				return true;
			}
			if (variant == obj.variant)
			{
				o1 = this;
				o2 = obj;
				// With equal variants, none values both have null payloads and match, while param
				// values compare their ODBCParameter objects with Equals.
				return (o1.value_Renamed == null)?(o2.value_Renamed == null):(o2.value_Renamed != null && o1.value_Renamed.Equals(o2.value_Renamed));
			}
			return false;
		}

		public  override bool Equals(System.Object obj)
		{
			if (!(obj is ODBCParamOption) || !eq((ODBCParamOption) obj))
			{
				return false;
			}
			return true;
		}

		public  override int GetHashCode()
		{
			System.Object value_Renamed;
			if (hash == 0)
			{
				// Variant seed: 0 gives 1601 and 1 gives 1*(1-79)+1601 = 1523. The seed is then
				// XORed with the payload hash, or with TYPE_HASH for none.
				int aggrHash = variant * (variant - 79) + 1601
					;
				value_Renamed = this.value_Renamed;
				if (value_Renamed != null)
				{
					aggrHash ^= (!(value_Renamed is System.String) ? value_Renamed.GetHashCode() : StringImpl.hashCode((System.String) value_Renamed)
						);
				}
				else
				{
					aggrHash ^= TYPE_HASH;
				}
				hash = (aggrHash != 0)?aggrHash:TYPE_HASH;
			}
			return (int) hash;
		}
	}
}
