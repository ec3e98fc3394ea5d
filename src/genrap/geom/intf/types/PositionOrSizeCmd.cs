/*
 * Represents a tagged choice between two payloads: a Size under tag 0 or a Length for a new x
 * under tag 1. The integer variant selects the case, and value holds the payload as object, so
 * each is/as pair tests the tag and then casts. match and matchUnpack walk the cases in tag order
 * and throw when no tag fits. ToString, eq and GetHashCode all branch on the same tag-plus-value
 * pair.
 */
using schema.runtime.datatypes;
using System;

namespace genrap.geom.intf.types
{

	public class PositionOrSizeCmd : schema.runtime.datatypes.ImmObject
	{
		private const int TYPE_HASH = -1427286323;
		private int hash;
		private readonly int variant;
		private readonly object value;

		/// <summary>
		/// Every instance must carry a non-null payload. The factories supply the tag themselves,
		/// so a caller cannot pair a tag with the wrong payload type.
		/// </summary>
		private PositionOrSizeCmd(int variant, object value)
		{
			hash = 0;
			schema.runtime.err.SchemaException.ensure(value != null);
			this.variant = variant;
			this.value = value;
		}

		public static PositionOrSizeCmd createSize(genrap.reportschema.document.Size value)
		{
			return new PositionOrSizeCmd(0, value);
		}

		public static PositionOrSizeCmd createNewX(genrap.reportschema.@base.Length value)
		{
			return new PositionOrSizeCmd(1, value);
		}

		public virtual bool isSize()
		{
			return variant == 0 ? true : false;
		}

		public virtual genrap.reportschema.document.Size asSize()
		{
			// Calling asSize on a newX instance fails this check before the cast is reached.
			schema.runtime.err.SchemaException.ensure(isSize());
			return (genrap.reportschema.document.Size)value;
		}

		public virtual bool isNewX()
		{
			return variant == 1 ? true : false;
		}

		public virtual genrap.reportschema.@base.Length asNewX()
		{
			schema.runtime.err.SchemaException.ensure(isNewX());
			return (genrap.reportschema.@base.Length)value;
		}

		public virtual void match()
		{
			if (isSize())
			{
				return;
			}
			if (isNewX())
			{
				return;
			}
			throw ocean.common.Err.errM(this);
		}

		/// <summary>
		/// Runs the checked accessor for the active case and discards the result, so it only
		/// verifies that the tag and payload agree.
		/// </summary>
		public virtual void matchUnpack()
		{
			if (isSize())
			{
				asSize();
			}
			else if (isNewX())
			{
				asNewX();
			}
			else
			{
				throw ocean.common.Err.errM(this);
			}
		}

		public override string ToString()
		{
			if (isSize())
			{
				return (new java.lang.StringBuffer()).append("size(").append(asSize()).append(")").ToString();
			}
			if (isNewX())
			{
				return (new java.lang.StringBuffer()).append("newX(").append(asNewX()).append(")").ToString();
			}
			throw schema.runtime.err.SchemaException.err();
		}

		public virtual bool eq(PositionOrSizeCmd obj)
		{
			if (obj == null)
			{
				return false;
			}
			if (this == obj)
			{
				return true;
			}
			// Two commands are equal only when their tags match and their payloads are Equal, so a
			// size and a newX never compare equal.
			return (variant == obj.variant && (value == null ? obj.value == null : obj.value != null && value.Equals(obj.value))) ? true : false;
		}

		public override bool Equals(object obj)
		{
			return ((obj is PositionOrSizeCmd) && eq((PositionOrSizeCmd)obj)) ? true : false;
		}

		public override int GetHashCode()
		{
			if (hash == 0)
			{
				// The tag seeds the hash: tag 0 gives 1601, and tag 1 gives 1*(1-79)+1601 = 1523.
				// The payload's hash is then XORed in.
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
				// Zero marks the hash as not yet computed, so a computed zero is stored as
				// TYPE_HASH; otherwise every later call would recompute it.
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
