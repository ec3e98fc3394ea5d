/*
 * Represents an immutable color with two variants: transparent (variant 0, no payload) or a color
 * string (variant 1), built only through the static factories. createTransparent hands out one
 * shared instance, while createColor wraps a non-null string. isTransparent, isColor and asColor
 * read the variant back, and match and matchUnpack walk the same two cases. Equality compares
 * variant and payload, and the hash is computed on first use and cached.
 */
using System;
using System.Text;

namespace genrap.convertschema
{
	public class ConvertColor : schema.runtime.datatypes.ImmObject
	{
		private const int TYPE_HASH = 905252240;
		/// <summary>
		/// Cached hash; 0 means not yet computed, so GetHashCode never stores 0 as a real result.
		/// </summary>
		private int hash;
		/// <summary>
		/// One shared transparent instance, returned by every createTransparent call.
		/// </summary>
		private static readonly genrap.convertschema.ConvertColor CONST_TRANSPARENT = new genrap.convertschema.ConvertColor(0);
		/// <summary>
		/// 0 for transparent, 1 for a color string; the factories produce no other value.
		/// </summary>
		private readonly int variant;
		private readonly Object value;
		private ConvertColor(int variant)
		{
			this.hash = 0;
			this.variant = variant;
			this.value = null;
		}
		private ConvertColor(int variant, Object value)
		{
			this.hash = 0;
			// The color variant needs a payload, so createColor(null) is rejected here.
			schema.runtime.err.SchemaException.ensure(value != null);
			this.variant = variant;
			this.value = value;
		}
		public static genrap.convertschema.ConvertColor createTransparent()
		{
			return genrap.convertschema.ConvertColor.CONST_TRANSPARENT;
		}
		public static genrap.convertschema.ConvertColor createColor(string value)
		{
			return new genrap.convertschema.ConvertColor(1, value);
		}
		public virtual bool isTransparent()
		{
			return this.variant == 0;
		}
		public virtual bool isColor()
		{
			return this.variant == 1;
		}
		public virtual string asColor()
		{
			schema.runtime.err.SchemaException.ensure(this.isColor());
			// The payload is the string given to createColor, so this returns that text unchanged.
			return System.Convert.ToString(this.value);
		}
		public virtual void match()
		{
			if (this.isTransparent())
			{
				return;
			}

			if (this.isColor())
			{
				return;
			}

			// Reached only if variant is neither 0 nor 1, which the factories never create.
			throw ocean.common.Err.errM(this);
		}
		public virtual void matchUnpack()
		{
			if (this.isTransparent())
			{
				return;
			}

			if (this.isColor())
			{
				// Reads the payload only to repeat asColor's variant check; the value is dropped.
				this.asColor();
				return;
			}

			throw ocean.common.Err.errM(this);
		}
		public override string ToString()
		{
			StringBuilder sb0;

			if (this.isTransparent())
			{
				return "transparent";
			}

			// Same test as isColor(); a color made from "red" prints as color(red).
			if (!(this.isColor() == false))
			{
				sb0 = new StringBuilder();
				sb0.Append("color(");
				sb0.Append(this.asColor());
				sb0.Append(")");
				return sb0.ToString();
			}

			throw schema.runtime.err.SchemaException.err();
		}
		public virtual bool eq(genrap.convertschema.ConvertColor obj)
		{
			bool ret0;

			if (!(obj == null))
			{
				if (!((object)this == (object)obj))
				{
					if (this.variant == obj.variant)
					{
						// Two transparent instances both hold null and match here; colors compare
						// their strings by value.
						if (this.value == null ? obj.value == null : this.value.Equals((object)(obj.value)))
						{
							ret0 = true;
							return ret0;
						}
					}
					ret0 = false;
					return ret0;
				}
				ret0 = true;
				return ret0;
			}
			ret0 = false;
			return ret0;
		}
		public override bool Equals(object obj)
		{
			bool ret0;

			if (obj is genrap.convertschema.ConvertColor)
			{
				if (this.eq((genrap.convertschema.ConvertColor)obj))
				{
					ret0 = true;
					return ret0;
				}
			}
			ret0 = false;
			return ret0;
		}
		public override int GetHashCode()
		{
			int iret0;

			if (this.hash == 0)
			{
				// Seed per variant: variant 0 gives 0*(0-79)+1601 = 1601, variant 1 gives
				// 1*(1-79)+1601 = 1523.
				int _v0 = (this.variant * (this.variant - 79)) + 1601;
				if (!(this.value == null))
				{
					int _v1 = _v0;
					object _v2 = this.value;
					// String payloads are hashed with StringImpl.hashCode; any other payload type
					// uses its own GetHashCode.
					_v0 = _v1 ^ (((!(_v2 is System.String)) ? _v2.GetHashCode() : com.ms.vjsharp.lang.StringImpl.hashCode((string)_v2)));
				}
				else
				{
					// Transparent has no payload, so the seed 1601 is XORed with the fixed
					// constant instead.
					_v0 = _v0 ^ (905252240);
				}
				// A computed 0 becomes 905252240, so the cache test above never mistakes a real
				// hash for an empty cache.
				this.hash = ((0 == _v0) ? 905252240 : _v0);
			}
			iret0 = this.hash;
			return iret0;
		}
		public virtual object MemberwiseClone()
		{
			// The result of ObjectImpl.clone is not used; the returned object is the shallow copy
			// from base.MemberwiseClone, which also carries the cached hash.
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
