/*
 * Immutable tagged union for a move direction: left and right are shared payload-free singletons,
 * while up and down each carry a long boxed in a java.lang.Long. The is* methods test the tag,
 * asUp and asDown check it and unbox the count, and ToString renders forms such as left or up(3).
 * Equality compares the tag and then the boxed value, and the hash is cached after the first call.
 */
using System;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using java.lang;
using ocean.common;
using schema.runtime.datatypes;
using schema.runtime.err;

namespace genrap.geom.intf.types
{
	[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class DirectionMoveCmd : ImmObject
	{
		private const int TYPE_HASH = -1318377654;

		private  int hash;

		private static readonly DirectionMoveCmd CONST_LEFT = new DirectionMoveCmd(0);

		private static readonly DirectionMoveCmd CONST_RIGHT = new DirectionMoveCmd(1);

		/// <summary>
		/// 0 left, 1 right, 2 up, 3 down.
		/// </summary>
		private readonly  int variant;

		private readonly  object value;

		private  DirectionMoveCmd(int variant)
		{
			hash = 0;
			this.variant = variant;
			value = null;
		}

		private  DirectionMoveCmd(int variant, object value)
		{
			hash = 0;
			SchemaException.ensure(value != null);
			this.variant = variant;
			this.value = value;
		}

		public static DirectionMoveCmd createLeft()
		{
			return CONST_LEFT;
		}

		public static DirectionMoveCmd createRight()
		{
			return CONST_RIGHT;
		}

		/// <summary>
		/// The long is boxed so it fits the shared object-typed value field; two createUp(3) calls
		/// give distinct objects that are still equal through eq.
		/// </summary>
		public static DirectionMoveCmd createUp(long value)
		{
			return new DirectionMoveCmd(2, new Long(value));
		}

		public static DirectionMoveCmd createDown(long value)
		{
			return new DirectionMoveCmd(3, new Long(value));
		}

		public virtual bool isLeft()
		{
			return variant == 0;
		}

		public virtual bool isRight()
		{
			return variant == 1;
		}

		public virtual bool isUp()
		{
			return variant == 2;
		}

		public virtual long asUp()
		{
			SchemaException.ensure(isUp());
			// Valid only after the tag check, since only variants 2 and 3 store a Long.
			return ((Long)value).longValue();
		}

		public virtual bool isDown()
		{
			return variant == 3;
		}

		public virtual long asDown()
		{
			SchemaException.ensure(isDown());
			return ((Long)value).longValue();
		}

		public virtual void match()
		{
			if (!isLeft() && !isRight() && !isUp() && !isDown())
			{
				throw Err.errM(this);
			}
		}

		public virtual void matchUnpack()
		{
			// Left and right have nothing to unpack, so they return before the payload branches.
			if (isLeft() || isRight())
			{
				return;
			}
			if (isUp())
			{
				asUp();
			}
			else if (isDown())
			{
				asDown();
			}
			else
			{
				throw Err.errM(this);
			}
		}

		public override string ToString()
		{
			if (isLeft())
			{
				return "left";
			}
			if (isRight())
			{
				return "right";
			}
			if (isUp())
			{
				return new StringBuffer().append("up(").append(asUp()).append(")").ToString();
			}
			if (isDown())
			{
				return new StringBuffer().append("down(").append(asDown()).append(")").ToString();
			}
			throw SchemaException.err();
		}

		public virtual bool eq(DirectionMoveCmd obj)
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
			// Null here means left or right, which are equal only to the same tag.
			if (value == null)
			{
				return obj.value == null;
			}
			return obj.value != null && value.Equals(obj.value);
		}

		public  override bool Equals(object obj)
		{
			int retval__ = ((!(obj is DirectionMoveCmd)) || !eq((DirectionMoveCmd)obj)) ? 0 : 1;
			return retval__ != 0;
		}

		public  override int GetHashCode()
		{
			if (hash == 0)
			{
				// Seed: up gives 2*(2-79)+1601 = 1447 and down 3*(3-79)+1601 = 1373, then XORed
				// with the Long's hash; left and right XOR with the type constant instead.
				int retval__ = variant * (variant - 79) + 1601;
				if (value != null)
				{
					retval__ ^= ((!(value is string)) ? ObjectImpl.hashCode(value) : StringImpl.hashCode((string)value));
				}
				else
				{
					retval__ ^= -1318377654;
				}
				// Zero is mapped to the type constant so the cached value is never the
				// not-yet-computed marker.
				hash = ((retval__ == 0) ? TYPE_HASH : retval__);
			}
			return hash;
		}

		[JavaFlags(4227077)]
		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public virtual  object MemberwiseClone()
		{
			ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
