/*
 * Holds one property value as a tagged union of four kinds: a string, a Length, a Color or a URL
 * string. Each create method fixes an integer variant and refuses a null payload. Callers test the
 * kind with an is method, then read it with the matching as method, which checks the tag before
 * casting. Equality and the cached hash combine the variant with the payload, so a string and a
 * URL with the same text stay distinct.
 */
namespace genrap.convertschema
{
	using System;
	using genrap.reportschema.@base;
	using schema.runtime.err;
	using schema.runtime.datatypes;

	/// <summary> ***
	/// Genrap Report Schema 
	/// </summary>
	/// <seealso cref="genrap.convertschema.Style">
	/// </seealso>
	/// <seealso cref="genrap.convertschema.Property">
	/// </seealso>
	/// <seealso cref="genrap.convertschema.PropertyName">
	/// </seealso>
	public class PropertyValue : ImmObject
	{

		private const int TYPE_HASH = - 229289860;
		/// <summary>
		/// Lazily filled hash cache. Zero means not yet computed, so GetHashCode never stores zero.
		/// </summary>
		private int hash;

		// variant field:
		private readonly int variant;

		// fields for value:
		private readonly System.Object value;

		/// <summary>
		/// Private, so only the factories below choose the variant.
		/// </summary>
		private PropertyValue(int variant, System.Object value)
		{
			hash = 0;
			SchemaException.ensure(value != null);
			this.variant = variant;
			this.value = value;
		}

		public static PropertyValue createStr(System.String value)
		{
			return new PropertyValue(0, value);
		}

		public static PropertyValue createLen(Length value)
		{
			return new PropertyValue(1, value);
		}

		public static PropertyValue createCol(Color value)
		{
			return new PropertyValue(2, value);
		}

		public static PropertyValue createUrl(System.String value)
		{
			// Uses the same payload type as createStr but takes variant 3, so only the tag tells
			// the two apart.
			return new PropertyValue(3, value);
		}

		public virtual bool isStr()
		{
			return (variant == 0);
		}

		/// <summary>
		/// Throws through SchemaException.ensure when another kind is held, instead of failing on
		/// the cast.
		/// </summary>
		public virtual System.String asStr()
		{
			SchemaException.ensure(isStr());
			return (System.String) (value);
		}

		public virtual bool isLen()
		{
			return (variant == 1);
		}

		public virtual Length asLen()
		{
			SchemaException.ensure(isLen());
			return (Length) (value);
		}

		public virtual bool isCol()
		{
			return (variant == 2);
		}

		public virtual Color asCol()
		{
			SchemaException.ensure(isCol());
			return (Color) (value);
		}

		public virtual bool isUrl()
		{
			return (variant == 3);
		}

		public virtual System.String asUrl()
		{
			SchemaException.ensure(isUrl());
			return (System.String) (value);
		}

		/// <summary>
		/// Only checks that the variant is one of the four known tags; any other tag throws.
		/// </summary>
		public virtual void  match()
		{
			// Note: Assumes that matching on each variant is mandatory.
			if (isStr())
			{
			}
			else if (isLen())
			{
			}
			else if (isCol())
			{
			}
			else if (isUrl())
			{
			}
			else
			{
				throw ocean.common.Err.errM(this);
			}
		}

		public virtual void  matchUnpack()
		{
			// Note: Assumes that matching on each variant is mandatory.
			if (isStr())
			{
				asStr();
			}
			else if (isLen())
			{
				asLen();
			}
			else if (isCol())
			{
				asCol();
			}
			else if (isUrl())
			{
				asUrl();
			}
			else
			{
				throw ocean.common.Err.errM(this);
			}
		}

		public override System.String ToString()
		{
			if (isStr())
			{
				return "str(" + asStr() + ")";
			}
			if (isLen())
			{
				return "len(" + asLen() + ")";
			}
			if (isCol())
			{
				return "col(" + asCol() + ")";
			}
			if (isUrl())
			{
				return "url(" + asUrl() + ")";
			}
			throw SchemaException.err();
		}

		public virtual bool eq(PropertyValue obj)
		{
			if (obj == null)
			{
				return false;
			}
			if (this == obj)
			{
				return true;
			}
			// Payloads are compared with Equals, so two values of the same variant match on equal
			// contents, not only on a shared instance.
			return (variant == obj.variant) && (value == null?obj.value == null:value.Equals(obj.value));
		}

		override public bool Equals(System.Object obj)
		{
			return (obj is PropertyValue) && eq((PropertyValue) obj);
		}

		override public int GetHashCode()
		{
			if (hash == 0)
			{
				// The seed depends on the variant: variant 0 gives 0*(-79)+1601 = 1601, and
				// variant 1 gives 1*(-78)+1601 = 1523.
				int result = variant * (variant - 79) + 1601;
				if (value != null)
				{
					result ^= (value is System.String?((System.String) value).GetHashCode():((System.Object) value).GetHashCode());
				}
				else
				{
					result ^= TYPE_HASH;
				}
				// A zero result would read as an empty cache, so TYPE_HASH is stored in its place.
				hash = result != 0?result:TYPE_HASH;
			}
			return hash;
		}

		virtual public System.Object MemberwiseClone()
		{
			return base.MemberwiseClone();
		}
	}
}
