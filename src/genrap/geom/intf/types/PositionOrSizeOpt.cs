/*
 * Represents an optional position-or-size choice with three cases: an ObjectSize description (tag
 * 0), a new x as a long (tag 1), or none (tag 2). The tag lives in variant and the payload in
 * value, and only none has no payload. Each is/as pair tests the tag and then unwraps the payload.
 * match, matchUnpack, ToString, eq and GetHashCode all branch on the tags in the same order and
 * throw when no case fits.
 */
using schema.runtime.datatypes;
using System;

namespace genrap.geom.intf.types
{

	public class PositionOrSizeOpt : schema.runtime.datatypes.ImmObject
	{
		private const int TYPE_HASH = -1427274682;
		private int hash;
		/// <summary>
		/// Shared instance for the none case. createNone always returns it, so eq on two none
		/// values returns true at the reference check.
		/// </summary>
		private static readonly PositionOrSizeOpt CONST_NONE = new PositionOrSizeOpt(2);
		private readonly int variant;
		private readonly object value;

		/// <summary>
		/// Called only for CONST_NONE; value stays null, which is why the null branches in eq and
		/// GetHashCode exist.
		/// </summary>
		private PositionOrSizeOpt(int variant)
		{
			hash = 0;
			this.variant = variant;
			value = null;
		}

		private PositionOrSizeOpt(int variant, object value)
		{
			hash = 0;
			schema.runtime.err.SchemaException.ensure(value != null);
			this.variant = variant;
			this.value = value;
		}

		public static PositionOrSizeOpt createObjectDesc(ObjectSize value)
		{
			return new PositionOrSizeOpt(0, value);
		}

		/// <summary>
		/// value is typed as object, so the long is boxed in a java.lang.Long; asNewX unboxes it
		/// again with longValue.
		/// </summary>
		public static PositionOrSizeOpt createNewX(long value)
		{
			return new PositionOrSizeOpt(1, new java.lang.Long(value));
		}

		public static PositionOrSizeOpt createNone()
		{
			return CONST_NONE;
		}

		/// <summary>
		/// Builds the ObjectSize from the two corner points and wraps it as tag 0 in a single call.
		/// </summary>
		public static PositionOrSizeOpt mkObjectDesc(Point leftCorner, Point rightCorner)
		{
			return createObjectDesc(ObjectSize.create(leftCorner, rightCorner));
		}

		public virtual bool isObjectDesc()
		{
			return variant == 0 ? true : false;
		}

		public virtual ObjectSize asObjectDesc()
		{
			schema.runtime.err.SchemaException.ensure(isObjectDesc());
			return (ObjectSize)value;
		}

		public virtual bool isNewX()
		{
			return variant == 1 ? true : false;
		}

		public virtual long asNewX()
		{
			schema.runtime.err.SchemaException.ensure(isNewX());
			return ((java.lang.Long)value).longValue();
		}

		public virtual bool isNone()
		{
			return variant == 2 ? true : false;
		}

		public virtual void match()
		{
			if (isObjectDesc())
			{
				return;
			}
			if (isNewX())
			{
				return;
			}
			if (isNone())
			{
				return;
			}
			throw ocean.common.Err.errM(this);
		}

		public virtual void matchUnpack()
		{
			if (isObjectDesc())
			{
				asObjectDesc();
			}
			else if (isNewX())
			{
				asNewX();
			}
			else if (isNone())
			{
			}
			else
			{
				throw ocean.common.Err.errM(this);
			}
		}

		public override string ToString()
		{
			if (isObjectDesc())
			{
				return (new java.lang.StringBuffer()).append("objectDesc(").append(asObjectDesc()).append(")").ToString();
			}
			if (isNewX())
			{
				return (new java.lang.StringBuffer()).append("newX(").append(asNewX()).append(")").ToString();
			}
			if (isNone())
			{
				return "none";
			}
			throw schema.runtime.err.SchemaException.err();
		}

		public virtual bool eq(PositionOrSizeOpt obj)
		{
			if (obj == null)
			{
				return false;
			}
			if (this == obj)
			{
				return true;
			}
			// For none, both payloads are null, so matching tags alone decide. For newX, the boxed
			// longs are compared through their Equals.
			return (variant == obj.variant && (value == null ? obj.value == null : obj.value != null && value.Equals(obj.value))) ? true : false;
		}

		public override bool Equals(object obj)
		{
			return ((obj is PositionOrSizeOpt) && eq((PositionOrSizeOpt)obj)) ? true : false;
		}

		public override int GetHashCode()
		{
			if (hash == 0)
			{
				// Seed per tag: 1601 for objectDesc, 1523 for newX, and 2*(2-79)+1601 = 1447 for
				// none. none has no payload, so it XORs in TYPE_HASH instead.
				var h = variant * (variant - 79) + 1601;
				if (value != null)
				{
					{
						var tmp = value;
						h ^= (!(tmp is string) ? com.ms.vjsharp.lang.ObjectImpl.hashCode(tmp) : com.ms.vjsharp.lang.StringImpl.hashCode((string)tmp));
					}
				}
				else
				{
					h ^= TYPE_HASH;
				}
				// A zero result would read as uncomputed, so it falls back to TYPE_HASH.
				hash = h != 0 ? h : TYPE_HASH;
			}
			return hash;
		}

		public virtual object MemberwiseClone()
		{
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
