/*
 * Holds an immutable set of text formatting settings: font name, size, color, bold, italic,
 * strike, sub/superscript and underline. Instances come from create, which checks the four
 * reference fields for null. Each setter returns a new copy with one field replaced, so an
 * existing instance never changes. Equality runs through one private static helper per field, and
 * ConvertColor, ConvertSubSup and ConvertUnderline are compared through their own eq methods. The
 * hash combines every field and is cached after the first GetHashCode call.
 */
using System;
using System.Text;

namespace genrap.convertschema
{
	public class ConvertFont : schema.runtime.datatypes.ImmObject
	{
		private const int TYPE_HASH = 583480450;
		/// <summary>
		/// Cached hash, 0 until the first GetHashCode; every instance made by a setter starts again
		/// at 0.
		/// </summary>
		private int hash;
		private readonly string fontName;
		private readonly double fontSize;
		private readonly genrap.convertschema.ConvertColor color;
		private readonly bool bold;
		private readonly bool italic;
		private readonly bool strike;
		private readonly genrap.convertschema.ConvertSubSup subSup;
		private readonly genrap.convertschema.ConvertUnderline underline;
		/// <summary>
		/// Private, so that each instance passes through create or a setter, which carry the null
		/// checks.
		/// </summary>
		private ConvertFont(string fontName, double fontSize, genrap.convertschema.ConvertColor color, bool bold, bool italic, bool strike, genrap.convertschema.ConvertSubSup subSup, genrap.convertschema.ConvertUnderline underline)
		{
			this.hash = 0;
			this.fontName = fontName;
			this.fontSize = fontSize;
			this.color = color;
			this.bold = bold;
			this.italic = italic;
			this.strike = strike;
			this.subSup = subSup;
			this.underline = underline;
		}
		public static genrap.convertschema.ConvertFont create(string fontName, double fontSize, genrap.convertschema.ConvertColor color, bool bold, bool italic, bool strike, genrap.convertschema.ConvertSubSup subSup, genrap.convertschema.ConvertUnderline underline)
		{
			// Only fontName, color, subSup and underline are checked for null; fontSize and the
			// three flags accept any value, so the ensure(true) lines always pass.
			schema.runtime.err.SchemaException.ensure(fontName != null);
			schema.runtime.err.SchemaException.ensure(true);
			schema.runtime.err.SchemaException.ensure(color != null);
			schema.runtime.err.SchemaException.ensure(true);
			schema.runtime.err.SchemaException.ensure(true);
			schema.runtime.err.SchemaException.ensure(true);
			schema.runtime.err.SchemaException.ensure(subSup != null);
			schema.runtime.err.SchemaException.ensure(underline != null);
			return new genrap.convertschema.ConvertFont(fontName, fontSize, color, bold, italic, strike, subSup, underline);
		}
		public virtual string getFontName()
		{
			return this.fontName;
		}
		public virtual double getFontSize()
		{
			return this.fontSize;
		}
		public virtual genrap.convertschema.ConvertColor getColor()
		{
			return this.color;
		}
		public virtual bool getBold()
		{
			return this.bold;
		}
		public virtual bool getItalic()
		{
			return this.italic;
		}
		public virtual bool getStrike()
		{
			return this.strike;
		}
		public virtual genrap.convertschema.ConvertSubSup getSubSup()
		{
			return this.subSup;
		}
		public virtual genrap.convertschema.ConvertUnderline getUnderline()
		{
			return this.underline;
		}
		public virtual genrap.convertschema.ConvertFont setFontName(string fontName)
		{
			// Each setter keeps the same null rule as create and copies every other field, e.g.
			// f.setBold(true) returns a bold copy while f stays as it was.
			schema.runtime.err.SchemaException.ensure(fontName != null);
			return new genrap.convertschema.ConvertFont(fontName, this.fontSize, this.color, this.bold, this.italic, this.strike, this.subSup, this.underline);
		}
		public virtual genrap.convertschema.ConvertFont setFontSize(double fontSize)
		{
			schema.runtime.err.SchemaException.ensure(true);
			return new genrap.convertschema.ConvertFont(this.fontName, fontSize, this.color, this.bold, this.italic, this.strike, this.subSup, this.underline);
		}
		public virtual genrap.convertschema.ConvertFont setColor(genrap.convertschema.ConvertColor color)
		{
			schema.runtime.err.SchemaException.ensure(color != null);
			return new genrap.convertschema.ConvertFont(this.fontName, this.fontSize, color, this.bold, this.italic, this.strike, this.subSup, this.underline);
		}
		public virtual genrap.convertschema.ConvertFont setBold(bool bold)
		{
			schema.runtime.err.SchemaException.ensure(true);
			return new genrap.convertschema.ConvertFont(this.fontName, this.fontSize, this.color, bold, this.italic, this.strike, this.subSup, this.underline);
		}
		public virtual genrap.convertschema.ConvertFont setItalic(bool italic)
		{
			schema.runtime.err.SchemaException.ensure(true);
			return new genrap.convertschema.ConvertFont(this.fontName, this.fontSize, this.color, this.bold, italic, this.strike, this.subSup, this.underline);
		}
		public virtual genrap.convertschema.ConvertFont setStrike(bool strike)
		{
			schema.runtime.err.SchemaException.ensure(true);
			return new genrap.convertschema.ConvertFont(this.fontName, this.fontSize, this.color, this.bold, this.italic, strike, this.subSup, this.underline);
		}
		public virtual genrap.convertschema.ConvertFont setSubSup(genrap.convertschema.ConvertSubSup subSup)
		{
			schema.runtime.err.SchemaException.ensure(subSup != null);
			return new genrap.convertschema.ConvertFont(this.fontName, this.fontSize, this.color, this.bold, this.italic, this.strike, subSup, this.underline);
		}
		public virtual genrap.convertschema.ConvertFont setUnderline(genrap.convertschema.ConvertUnderline underline)
		{
			schema.runtime.err.SchemaException.ensure(underline != null);
			return new genrap.convertschema.ConvertFont(this.fontName, this.fontSize, this.color, this.bold, this.italic, this.strike, this.subSup, underline);
		}
		public override bool Equals(object obj)
		{
			bool ret0;

			// A non-ConvertFont argument, including null, fails the is test and returns false
			// without calling eq.
			if (obj is genrap.convertschema.ConvertFont)
			{
				if (this.eq((genrap.convertschema.ConvertFont)obj))
				{
					ret0 = true;
					return ret0;
				}
			}
			ret0 = false;
			return ret0;
		}
		public virtual bool eq(genrap.convertschema.ConvertFont obj)
		{
			bool ret0;

			if (!(obj == null))
			{
				// Identical references return true before any field is compared, which also covers
				// a NaN font size that eqFontSize would report as unequal.
				if (!((object)this == (object)obj))
				{
					// The || chain stops at the first field that differs, so later helpers are not
					// called after a mismatch.
					if ((((genrap.convertschema.ConvertFont.eqFontName(this, obj) == false) || (genrap.convertschema.ConvertFont.eqFontSize(this, obj) == false)) || ((genrap.convertschema.ConvertFont.eqColor(this, obj) == false) || (genrap.convertschema.ConvertFont.eqBold(this, obj) == false))) || ((genrap.convertschema.ConvertFont.eqItalic(this, obj) == false) || (genrap.convertschema.ConvertFont.eqStrike(this, obj) == false)) || ((genrap.convertschema.ConvertFont.eqSubSup(this, obj) == false) || (genrap.convertschema.ConvertFont.eqUnderline(this, obj) == false)))
					{
						ret0 = false;
						return ret0;
					}
					ret0 = true;
					return ret0;
				}
				ret0 = true;
				return ret0;
			}
			ret0 = false;
			return ret0;
		}
		/// <summary>
		/// Both null counts as equal and one null as unequal; otherwise C# string == compares the
		/// text, not the references.
		/// </summary>
		private static bool eqFontName(genrap.convertschema.ConvertFont o1, genrap.convertschema.ConvertFont o2)
		{
			bool ret0;

			string _v0 = o1.getFontName();
			string _v1 = o2.getFontName();
			if (!(_v0 == null))
			{
				if (!(((_v1 == null) ? false : ((string)_v0 == (string)_v1))))
				{
					ret0 = false;
					return ret0;
				}
				ret0 = true;
				return ret0;
			}
			if (!(_v1 == null))
			{
				ret0 = false;
				return ret0;
			}
			ret0 = true;
			return ret0;
		}
		/// <summary>
		/// Uses double ==, so 0.0 equals -0.0 and NaN never equals NaN.
		/// </summary>
		private static bool eqFontSize(genrap.convertschema.ConvertFont o1, genrap.convertschema.ConvertFont o2)
		{
			double _v0;
			double _v1;
			bool ret0;

			_v0 = o1.getFontSize();
			_v1 = o2.getFontSize();
			ret0 = _v0 == _v1;
			return ret0;
		}
		/// <summary>
		/// Same null pattern as eqFontName, with the non-null case decided by ConvertColor.eq,
		/// which compares variant and color string.
		/// </summary>
		private static bool eqColor(genrap.convertschema.ConvertFont o1, genrap.convertschema.ConvertFont o2)
		{
			genrap.convertschema.ConvertColor _v0;
			genrap.convertschema.ConvertColor _v1;
			bool ret0;

			_v0 = o1.getColor();
			_v1 = o2.getColor();
			if (!(_v0 == null))
			{
				if (!(((_v1 == null) ? false : _v0.eq(_v1))))
				{
					ret0 = false;
					return ret0;
				}
				ret0 = true;
				return ret0;
			}
			if (!(_v1 == null))
			{
				ret0 = false;
				return ret0;
			}
			ret0 = true;
			return ret0;
		}
		private static bool eqBold(genrap.convertschema.ConvertFont o1, genrap.convertschema.ConvertFont o2)
		{
			bool _v0;
			bool _v1;
			bool ret0;

			_v0 = o1.getBold();
			_v1 = o2.getBold();
			ret0 = _v0 == _v1;
			return ret0;
		}
		private static bool eqItalic(genrap.convertschema.ConvertFont o1, genrap.convertschema.ConvertFont o2)
		{
			bool _v0;
			bool _v1;
			bool ret0;

			_v0 = o1.getItalic();
			_v1 = o2.getItalic();
			ret0 = _v0 == _v1;
			return ret0;
		}
		private static bool eqStrike(genrap.convertschema.ConvertFont o1, genrap.convertschema.ConvertFont o2)
		{
			bool _v0;
			bool _v1;
			bool ret0;

			_v0 = o1.getStrike();
			_v1 = o2.getStrike();
			ret0 = _v0 == _v1;
			return ret0;
		}
		/// <summary>
		/// Same null pattern again, delegating to ConvertSubSup.eq; eqUnderline below does the same
		/// with ConvertUnderline.eq.
		/// </summary>
		private static bool eqSubSup(genrap.convertschema.ConvertFont o1, genrap.convertschema.ConvertFont o2)
		{
			genrap.convertschema.ConvertSubSup _v0;
			genrap.convertschema.ConvertSubSup _v1;
			bool ret0;

			_v0 = o1.getSubSup();
			_v1 = o2.getSubSup();
			if (!(_v0 == null))
			{
				if (!(((_v1 == null) ? false : _v0.eq(_v1))))
				{
					ret0 = false;
					return ret0;
				}
				ret0 = true;
				return ret0;
			}
			if (!(_v1 == null))
			{
				ret0 = false;
				return ret0;
			}
			ret0 = true;
			return ret0;
		}
		private static bool eqUnderline(genrap.convertschema.ConvertFont o1, genrap.convertschema.ConvertFont o2)
		{
			genrap.convertschema.ConvertUnderline _v0;
			genrap.convertschema.ConvertUnderline _v1;
			bool ret0;

			_v0 = o1.getUnderline();
			_v1 = o2.getUnderline();
			if (!(_v0 == null))
			{
				if (!(((_v1 == null) ? false : _v0.eq(_v1))))
				{
					ret0 = false;
					return ret0;
				}
				ret0 = true;
				return ret0;
			}
			if (!(_v1 == null))
			{
				ret0 = false;
				return ret0;
			}
			ret0 = true;
			return ret0;
		}
		public override string ToString()
		{
			StringBuilder _v0;

			// Produces text such as {fontName=Sans, fontSize=12.0, color=color(red), bold=true,
			// italic=false, strike=false, subSup=..., underline=...}; nested values print through
			// their own ToString.
			_v0 = new StringBuilder();
			_v0.Append("{");
			_v0.Append("fontName=");
			_v0.Append(this.getFontName());
			_v0.Append(", ");
			_v0.Append("fontSize=");
			// java.lang.Double.toString renders 12 as 12.0, not in the .NET form 12.
			_v0.Append(java.lang.Double.toString(this.getFontSize()));
			_v0.Append(", ");
			_v0.Append("color=");
			_v0.Append(this.getColor());
			_v0.Append(", ");
			_v0.Append("bold=");
			_v0.Append(this.getBold() ? "true" : "false");
			_v0.Append(", ");
			_v0.Append("italic=");
			_v0.Append(this.getItalic() ? "true" : "false");
			_v0.Append(", ");
			_v0.Append("strike=");
			_v0.Append(this.getStrike() ? "true" : "false");
			_v0.Append(", ");
			_v0.Append("subSup=");
			_v0.Append(this.getSubSup());
			_v0.Append(", ");
			_v0.Append("underline=");
			_v0.Append(this.getUnderline());
			_v0.Append("}");
			return _v0.ToString();
		}
		public override int GetHashCode()
		{
			int iret0;

			// calcHash never returns 0, so once a value is stored it is never recomputed.
			if (this.hash == 0)
			{
				this.hash = this.calcHash();
			}
			iret0 = this.hash;
			return iret0;
		}
		private int calcHash()
		{
			int iret0;

			// Starts from the same number as TYPE_HASH and XORs in one term per field.
			int _v0 = 583480450;
			// Each field's hash is offset by its own constant before the XOR, so the same value in
			// two different fields gives different terms.
			_v0 = _v0 ^ (com.ms.vjsharp.lang.StringImpl.hashCode(this.fontName) - 1133940534);
			// The size enters as its integer part XORed with the integer form of size *
			// -2147483648.0. Both 0.0 and -0.0 give 0 in each part, so sizes that eqFontSize
			// treats as equal also hash alike.
			_v0 = _v0 ^ ((java.lang.Double.valueOf((double)(this.fontSize)).intValue() ^ java.lang.Double.valueOf((double)(this.fontSize * -2147483648.0)).intValue()) - 1133783488);
			// color, subSup and underline are dereferenced here; create and the setters have
			// already rejected null for them.
			_v0 = _v0 ^ (this.color.GetHashCode() - 1610449901);
			// Each flag picks one of two constants, e.g. bold=false XORs 606169130 and bold=true
			// XORs -606169131.
			_v0 = _v0 ^ ((!this.bold) ? 606169130 : -606169131);
			_v0 = _v0 ^ ((!this.italic) ? -1791722369 : 1791722368);
			_v0 = _v0 ^ ((!this.strike) ? -2078517507 : 2078517506);
			_v0 = _v0 ^ (this.subSup.GetHashCode() + 2078943550);
			_v0 = _v0 ^ (this.underline.GetHashCode() - 263242884);
			// A 0 result is swapped for the seed, keeping the rule in GetHashCode that 0 means not
			// yet computed.
			iret0 = ((0 == _v0) ? 583480450 : _v0);
			return iret0;
		}
		public virtual object MemberwiseClone()
		{
			// The ObjectImpl.clone result is discarded; the shallow copy from base.MemberwiseClone
			// is returned, cached hash included.
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
