/*
 * Represents a validation outcome as a tagged value: variant 0 is the shared "valid" instance with
 * no payload, and variant 1 is "invalid" carrying a message string. createValid and createInvalid
 * build values, isValid and isInvalid test the case, and asInvalid reads the message after
 * checking the variant. eq, ToString and the cached hash all switch on the variant number.
 */
using System;
using com.ms.vjsharp.util;
using com.ms.vjsharp.lang;
using schema.runtime.err;
using ocean.common;
using genrap.odl.intf.types;
using schema.runtime.datatypes;

namespace genrap.odl.intf.types.misc
{
	public class ODDLValidationResult : ImmObject
	{
		private const int TYPE_HASH = 2054904115;
		private int hash = 0;

		/// <summary>
		/// The single valid instance, returned by every call to createValid.
		/// </summary>
		private static readonly ODDLValidationResult CONST_VALID = new ODDLValidationResult(0);

		private readonly int variant;
		private readonly System.Object value_Renamed;

		private ODDLValidationResult(int variant)
		{
			hash = 0;
			this.variant = variant;
			value_Renamed = null;
		}

		private ODDLValidationResult(int variant, System.Object value)
		{
			hash = 0;
			if (value == null)
			{
				SchemaException.ensure(false);
			}
			this.variant = variant;
			this.value_Renamed = value;
		}

		public static ODDLValidationResult createValid()
		{
			return CONST_VALID;
		}

		/// <summary>
		/// A null message reaches the payload constructor, which passes it to
		/// SchemaException.ensure(false).
		/// </summary>
		public static ODDLValidationResult createInvalid(System.String value)
		{
			return new ODDLValidationResult(1, (System.Object) value);
		}

		public virtual bool isValid()
		{
			return this.variant == 0;
		}

		public virtual bool isInvalid()
		{
			return this.variant == 1;
		}

		public virtual System.String asInvalid()
		{
			// Reading the message of a valid result sends false to SchemaException.ensure before
			// the cast.
			SchemaException.ensure(isInvalid());
			return ((System.String)value_Renamed);
		}

		public virtual void  match()
		{
			if (isValid())
			{
				return ;
			}
			else if (isInvalid())
			{
				return ;
			}
			else
			{
				throw Err.errM(this);
			}
		}

		/// <summary>
		/// Calls asInvalid only to run its variant check; the message it returns is discarded.
		/// </summary>
		public virtual void  matchUnpack()
		{
			if (isValid())
			{
			}
			else if (isInvalid())
			{
				asInvalid();
			}
			else
			{
				throw Err.errM(this);
			}
		}

		public override System.String ToString()
		{
			if (isValid())
			{
				return "valid";
			}
			else if (isInvalid())
			{
				// For example, createInvalid("x") prints as invalid(x).
				return "invalid(" + asInvalid() + ")";
			}
			else
			{
				throw SchemaException.err();
			}
		}


		public virtual bool eq(ODDLValidationResult obj)
		{
			ODDLValidationResult o1;
			ODDLValidationResult o2;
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
				// Two invalid results match when their messages are equal by content under
				// String.Equals. Two valid results both have null payloads and match.
				return (o1.value_Renamed == null)?(o2.value_Renamed == null):(o2.value_Renamed != null && o1.value_Renamed.Equals(o2.value_Renamed));
			}
			return false;
		}

		public  override bool Equals(System.Object obj)
		{
			if (!(obj is ODDLValidationResult) || !eq((ODDLValidationResult) obj))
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
				// Valid gives 1601 ^ TYPE_HASH; invalid gives 1*(1-79)+1601 = 1523, XORed with
				// StringImpl.hashCode of the message.
				int aggrHash = variant * (variant - 79) + 1601;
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
