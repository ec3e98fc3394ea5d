/*
 * Holds an immutable set of optional font changes: bold, italic and a color, each of which may be
 * null to mean unset. The set methods never change the receiver; each builds a new object that
 * copies the other two fields. Equality treats null as equal only to null, and the hash is
 * computed on first request and then cached.
 */
namespace seeshell.types
{
    using System;
	using schema.runtime.datatypes;
	using Boolean = java.lang.Boolean;
	using StringBuffer = java.lang.StringBuffer;

    public class SSFontMod
		: ImmObject
	{
		/// <summary>
		/// Any argument may be null; no field is checked or defaulted.
		/// </summary>
		public static SSFontMod create(Boolean boldOrNull, Boolean italicOrNull, RGBColor colorOrNull)
		{
			return new SSFontMod(boldOrNull, italicOrNull, colorOrNull);
		}

		public virtual Boolean tryGetBold()
		{
			return this.bold;
		}

		public virtual Boolean tryGetItalic()
		{
			return this.italic;
		}

		public virtual RGBColor tryGetColor()
		{
			return this.color;
		}

		/// <summary>
		/// Returns a copy with only bold replaced; the receiver is unchanged, so callers must keep
		/// the result.
		/// </summary>
		public virtual SSFontMod setBold(Boolean boldOrNull)
		{
			return new SSFontMod(boldOrNull, this.italic, this.color);
		}

		public virtual SSFontMod setItalic(Boolean italicOrNull)
		{
			return new SSFontMod(this.bold, italicOrNull, this.color);
		}

		public virtual SSFontMod setColor(RGBColor colorOrNull)
		{
			return new SSFontMod(this.bold, this.italic, colorOrNull);
		}

		public override bool Equals(Object obj)
		{
			return (obj is SSFontMod) && this.eq((SSFontMod) obj);
		}

		public virtual bool eq(SSFontMod obj)
		{
			// The object casts compare references, so a null argument gives false and the same
			// instance gives true without checking fields.
			if ((object) obj == null)
			{
                return false;
			}
			if ((object) this == (object) obj)
			{
                return true;
			}
			return SSFontMod.eqBold(this, obj) && SSFontMod.eqItalic(this, obj) && SSFontMod.eqColor(this, obj);
		}

		private static bool eqBold(SSFontMod o1, SSFontMod o2)
		{
			Boolean b1 = o1.tryGetBold();
			Boolean b2 = o2.tryGetBold();
			// Two nulls match and one null against a set value does not; two set values are
			// compared by Equals, so value counts, not identity.
			if ((object) b1 == null)
			{
				if ((object) b2 != null)
				{
                    return false;
				}
			}
			else if ((object) b2 == null || !b1.Equals((System.Object) b2))
			{
                return false;
			}
			return true;
		}

		private static bool eqItalic(SSFontMod o1, SSFontMod o2)
		{
			Boolean i1 = o1.tryGetItalic();
			Boolean i2 = o2.tryGetItalic();
			if ((object) i1 == null)
			{
				if ((object) i2 != null)
				{
                    return false;
				}
			}
			else if ((object) i2 == null || !i1.Equals((System.Object) i2))
			{
                return false;
			}
			return true;
		}

		private static bool eqColor(SSFontMod o1, SSFontMod o2)
		{
			RGBColor c1 = o1.tryGetColor();
			RGBColor c2 = o2.tryGetColor();
			// Colors follow the same null rule, with RGBColor's own eq deciding when both are set.
			if (c1 == null)
			{
				if (c2 != null)
				{
                    return false;
				}
			}
			else if (c2 == null || !c1.eq(c2))
			{
                return false;
			}
			return true;
		}

		public override String ToString()
		{
			StringBuffer sb = new StringBuffer();
			sb.append("{");
			sb.append("bold=");
			sb.append((object) this.tryGetBold());
			sb.append(", ");
			sb.append("italic=");
			sb.append((object) this.tryGetItalic());
			sb.append(", ");
			sb.append("color=");
			sb.append((object) this.tryGetColor());
			sb.append("}");
			return sb.ToString();
		}

        private SSFontMod(Boolean bold, Boolean italic, RGBColor color) 
		{
            this.hash = 0;
            this.bold = bold;
            this.italic = italic;
            this.color = color;
		}
    
		public override int GetHashCode()
		{
			// Zero marks a hash not yet computed; each field XORs in its own offset, and a null
			// field adds the offset alone.
			if (this.hash == 0)
			{
				int hash = SSFontMod.TYPE_HASH;
                hash = hash ^ ((object) this.bold == null ? -606169131 : (int) this.bold.GetHashCode() + -606169131);
                hash = hash ^ ((object) this.italic == null ? 1791722368 : (int) this.italic.GetHashCode() + 1791722368);
                hash = hash ^ (this.color == null ? -1610449901 : (int) this.color.GetHashCode() + -1610449901);
                // A computed zero would look uncomputed and be redone on each call, so it is
                // replaced by the type constant.
                if (hash == 0) hash = SSFontMod.TYPE_HASH;
				this.hash = hash;
			}
			return this.hash;
		}
    
		private int hash;
		private readonly Boolean bold;
		private readonly Boolean italic;
		private readonly RGBColor color;
		private const int TYPE_HASH = -86790733;
    }
}
