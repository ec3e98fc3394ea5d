/*
 * Models a two-case union: either no limit, or a limit that carries an int. variant selects the
 * case (0 or 1), and value holds a boxed Integer only for the limit case. The no-limit case is one
 * shared instance. Callers query isNoLimit or isLimit before calling asLimit, and the match
 * methods throw for any variant besides these two.
 */
using System;
using schema.runtime.err;
using ocean.common;

namespace genrap.geom.chart.intf.types.desc
{
	public class Limit:schema.runtime.datatypes.ImmObject
	{
		private const int TYPE_HASH = 73423771;
		private int hash;
		/// <summary>
		/// Shared no-limit instance, so createNoLimit never allocates.
		/// </summary>
		private static readonly Limit CONST_NOLIMIT = new Limit(0);
		private readonly int variant;
		private readonly object value;

		private Limit(int variant)
		{
			this.hash = 0;
			this.variant = variant;
			this.value = null;
		}

		/// <summary>
		/// Requires a non-null payload, so a limit always holds a value.
		/// </summary>
		private Limit(int variant, object value)
		{
			this.hash = 0;

			schema.runtime.err.SchemaException.ensure(value != null);

			this.variant = variant;
			this.value = value;
		}

		/// <summary>
		/// Constructor
		/// </summary>
		public static Limit createNoLimit()
		{

			return CONST_NOLIMIT;
		}

		/// <summary>
		/// Constructor
		/// </summary>
		public static Limit createLimit(int value)
		{

			// Boxes the int, and each call allocates a new instance. Two calls with 5 are
			// different objects, yet they are equal under eq.
			return new Limit(1, new java.lang.Integer(value));
		}

		public virtual bool isNoLimit()
		{

			return (variant == 0)?true:false;
		}

		public virtual bool isLimit()
		{
			return (variant == 1)?true:false;
		}

		public virtual int asLimit()
		{

			// Calling this on the no-limit case fails the ensure check.
			schema.runtime.err.SchemaException.ensure(isLimit());
			return ((java.lang.Integer) value).intValue();
		}

		/// <summary>
		/// Union type match (exhaustive)
		/// </summary>
		public virtual void match()
		{

			if (isNoLimit())
			{
			}
			else if (isLimit())
			{
				return ;
			}
			else
			{
				// Reached only when variant is neither 0 nor 1.
				throw ocean.common.Err.errM((object) this);
			}
		}

		/// <summary>
		/// Union type match unpack (exhaustive)
		/// </summary>
		public virtual void matchUnpack()
		{

			if (isNoLimit())
			{
			}
			else if (isLimit())
			{
				// Unpacks the payload, which re-checks the case through asLimit.
				asLimit();
				return ;
			}
			else
			{
				throw ocean.common.Err.errM((object) this);
			}
		}

		/// <summary>
		/// Object to string conversion method
		/// </summary>
		/// <returns>String.</returns>
		public override string ToString()
		{
			if (isNoLimit())
			{
				return "noLimit";
			}
			else if (isLimit())
			{
				// createLimit(5) gives "limit(5)", and the no-limit case gives "noLimit".
				return "limit" + '(' + asLimit() + ')';
			}
			else
			{
				throw schema.runtime.err.SchemaException.err();
			}
		}

		/// <summary>
		/// Equality check method
		/// </summary>
		/// <param name="obj"></param>
		/// <returns>true if equals otherwise false.</returns>
		public virtual bool eq(Limit obj)
		{
			if (obj == null)
			{
				return false;
			}
			if (this == obj)
			{
				return true;
			}

			// Equal only when the variants match and the payloads are both null or equal under
			// Equals.
			if (this.variant == obj.variant)
			{
				if (this.value == null? obj.value == null: (obj.value != null && this.value.Equals(obj.value)))
				{
					return true;
				}
			}
			return false;
		}

		public override bool Equals(object obj)
		{
			return (obj is Limit) && eq((Limit) obj);
		}

		public override int GetHashCode()
		{
			if (hash == 0)
			{
				// The seed depends on the variant: 0 gives 0*(-79)+1601 = 1601, and 1 gives
				// 1*(-78)+1601 = 1523. The no-limit case then XORs in TYPE_HASH, while the limit
				// case XORs in the boxed Integer's hash through the else branch.
				int code = variant * (variant - 79) + 1601;
				if ((value != null))
				{
					object val = value;
					if (val is System.String)
					{
						code ^= com.ms.vjsharp.lang.StringImpl.hashCode((string) val);
					}
					else
					{
						code ^= com.ms.vjsharp.lang.ObjectImpl.hashCode(val);
					}
				}
				else
				{
					code ^= TYPE_HASH;
				}
				
				// A result of 0 is replaced by TYPE_HASH, which keeps 0 free as the "not computed"
				// marker.
				this.hash = (code != 0)?code:TYPE_HASH;
			}
			return hash;
		}

		public new virtual object MemberwiseClone()
		{

			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
