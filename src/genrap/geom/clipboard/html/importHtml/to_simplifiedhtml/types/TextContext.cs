/*
 * Holds text-level formatting state as an immutable record. It has optional boldness, font size,
 * text transform, List value, alignment and a Color named link, plus an integer level that is
 * always present. Every set method, setLevel included, builds a new instance with one field
 * replaced, so a context can be extended step by step without affecting copies held elsewhere.
 * Equality compares all seven fields, using Equals for the boxed Boolean and Integer values and eq
 * for the other types, with null matching only null. The hash is cached after first use.
 */
using java.lang;
using schema.runtime.datatypes;
using schema.runtime.err;
using genrap.reportschema.@base;
using genrap.reportschema.document;

namespace genrap.geom.clipboard.html.importHtml.to_simplifiedhtml.types
{
	using ImmObject = schema.runtime.datatypes.ImmObject;

	/// <summary>
	/// Data type class for handling TextContext basic types.
	/// </summary>
	public class TextContext : ImmObject
	{
		/// <summary>
		/// Lazily filled hash cache, where 0 means not computed yet.
		/// </summary>
		private int hash;
		private const int TYPE_HASH = unchecked((int) 1779463074);
		// nullable
		private readonly Boolean bold;
		// nullable
		private readonly Integer fonSize;
		// nullable
		private readonly TextTransform textTransform;
		// nullable
		private readonly List list;
		/// <summary>
		/// The one field with no null state. The hash mixes it in directly, and eqLevel compares it
		/// with ==.
		/// </summary>
		private readonly int level;
		// nullable
		private readonly RSHAlign halign;
		// nullable
		private readonly Color link;

		private TextContext(Boolean bold, Integer fonSize, TextTransform textTransform, List list, int level, RSHAlign halign, Color link)
		{
			hash = 0;
			this.bold = bold;
			this.fonSize = fonSize;
			this.textTransform = textTransform;
			this.list = list;
			this.level = level;
			this.halign = halign;
			this.link = link;
		}

		/// <summary>
		/// Accepts null for every reference argument, and level may be any int, including
		/// negatives, because nothing checks it.
		/// </summary>
		public static TextContext create(Boolean boldOrNull, Integer fonSizeOrNull, TextTransform textTransformOrNull, List listOrNull, int level, RSHAlign halignOrNull, Color linkOrNull)
		{
			SchemaException.ensure(true);
			return new TextContext(boldOrNull, fonSizeOrNull, textTransformOrNull, listOrNull, level, halignOrNull, linkOrNull);
		}

		public virtual Boolean tryGetBold()
		{
			return bold;
		}

		public virtual Integer tryGetFonSize()
		{
			return fonSize;
		}

		public virtual TextTransform tryGetTextTransform()
		{
			return textTransform;
		}

		public virtual List tryGetList()
		{
			return list;
		}

		public virtual int getLevel()
		{
			return level;
		}

		public virtual RSHAlign tryGetHalign()
		{
			return halign;
		}

		public virtual Color tryGetLink()
		{
			return link;
		}

		public virtual TextContext setBold(Boolean boldOrNull)
		{
			return new TextContext(boldOrNull, this.fonSize, this.textTransform, this.list, this.level, this.halign, this.link);
		}

		public virtual TextContext setFonSize(Integer fonSizeOrNull)
		{
			return new TextContext(this.bold, fonSizeOrNull, this.textTransform, this.list, this.level, this.halign, this.link);
		}

		public virtual TextContext setTextTransform(TextTransform textTransformOrNull)
		{
			return new TextContext(this.bold, this.fonSize, textTransformOrNull, this.list, this.level, this.halign, this.link);
		}

		public virtual TextContext setList(List listOrNull)
		{
			return new TextContext(this.bold, this.fonSize, this.textTransform, listOrNull, this.level, this.halign, this.link);
		}

		public virtual TextContext setLevel(int level)
		{
			SchemaException.ensure(true);
			return new TextContext(this.bold, this.fonSize, this.textTransform, this.list, level, this.halign, this.link);
		}

		public virtual TextContext setHalign(RSHAlign halignOrNull)
		{
			return new TextContext(this.bold, this.fonSize, this.textTransform, this.list, this.level, halignOrNull, this.link);
		}

		public virtual TextContext setLink(Color linkOrNull)
		{
			return new TextContext(this.bold, this.fonSize, this.textTransform, this.list, this.level, this.halign, linkOrNull);
		}

		public override bool Equals(object obj)
		{
			return ((obj is TextContext) && eq((TextContext) obj));
		}

		public virtual bool eq(TextContext obj)
		{
			if (obj == null)
			{
				return false;
			}
			else if (this == obj)
			{
				return true;
			}
			// Compares all seven fields in declaration order and stops at the first mismatch.
			return (eqBold(this, obj) && eqFonSize(this, obj) && eqTextTransform(this, obj) && eqList(this, obj) && eqLevel(this, obj) && eqHalign(this, obj) && eqLink(this, obj));
		}

		/// <summary>
		/// Uses Equals rather than eq because the values are boxed Boolean objects, so two distinct
		/// Boolean objects holding the same value compare equal.
		/// </summary>
		private static bool eqBold(TextContext o1, TextContext o2)
		{
			bool rs28;
			Boolean b1 = o1.tryGetBold();
			Boolean b2 = o2.tryGetBold();
			bool rs26 = (b1 == null);
			if (rs26)
			{
				rs28 = (b2 == null);
			}
			else
			{
				bool rs29 = ((b2 != null) && b1.Equals(b2));
				rs28 = rs29;
			}
			return (rs28);
		}

		/// <summary>
		/// As in eqBold, Integer values are compared by value through Equals, so two separately
		/// boxed 12s are equal.
		/// </summary>
		private static bool eqFonSize(TextContext o1, TextContext o2)
		{
			bool rs32;
			Integer b1 = o1.tryGetFonSize();
			Integer b2 = o2.tryGetFonSize();
			bool rs30 = (b1 == null);
			if (rs30)
			{
				rs32 = (b2 == null);
			}
			else
			{
				bool rs33 = ((b2 != null) && b1.Equals(b2));
				rs32 = rs33;
			}
			return (rs32);
		}

		private static bool eqTextTransform(TextContext o1, TextContext o2)
		{
			bool rs36;
			TextTransform b1 = o1.tryGetTextTransform();
			TextTransform b2 = o2.tryGetTextTransform();
			bool rs34 = (b1 == null);
			if (rs34)
			{
				rs36 = (b2 == null);
			}
			else
			{
				bool rs37 = ((b2 != null) && b1.eq(b2));
				rs36 = rs37;
			}
			return (rs36);
		}

		private static bool eqList(TextContext o1, TextContext o2)
		{
			bool rs40;
			List b1 = o1.tryGetList();
			List b2 = o2.tryGetList();
			bool rs38 = (b1 == null);
			if (rs38)
			{
				rs40 = (b2 == null);
			}
			else
			{
				bool rs41 = ((b2 != null) && b1.eq(b2));
				rs40 = rs41;
			}
			return (rs40);
		}

		/// <summary>
		/// Plain value comparison, since level has no null case.
		/// </summary>
		private static bool eqLevel(TextContext o1, TextContext o2)
		{
			int b1 = o1.getLevel();
			int b2 = o2.getLevel();
			return (b1 == b2);
		}

		private static bool eqHalign(TextContext o1, TextContext o2)
		{
			bool rs45;
			RSHAlign b1 = o1.tryGetHalign();
			RSHAlign b2 = o2.tryGetHalign();
			bool rs43 = (b1 == null);
			if (rs43)
			{
				rs45 = (b2 == null);
			}
			else
			{
				bool rs46 = ((b2 != null) && b1.eq(b2));
				rs45 = rs46;
			}
			return (rs45);
		}

		private static bool eqLink(TextContext o1, TextContext o2)
		{
			bool rs49;
			Color b1 = o1.tryGetLink();
			Color b2 = o2.tryGetLink();
			bool rs47 = (b1 == null);
			if (rs47)
			{
				rs49 = (b2 == null);
			}
			else
			{
				bool rs50 = ((b2 != null) && b1.eq(b2));
				rs49 = rs50;
			}
			return (rs49);
		}

		/// <summary>
		/// Prints all seven fields in declaration order inside braces, with level appended as a
		/// number.
		/// </summary>
		public override string ToString()
		{
			StringBuffer sb = new StringBuffer();
			sb.append("{");
			sb.append("bold=");
			sb.append(this.tryGetBold());
			sb.append(", ");
			sb.append("fonSize=");
			sb.append(this.tryGetFonSize());
			sb.append(", ");
			sb.append("textTransform=");
			sb.append(this.tryGetTextTransform());
			sb.append(", ");
			sb.append("list=");
			sb.append(this.tryGetList());
			sb.append(", ");
			sb.append("level=");
			sb.append(this.getLevel());
			sb.append(", ");
			sb.append("halign=");
			sb.append(this.tryGetHalign());
			sb.append(", ");
			sb.append("link=");
			sb.append(this.tryGetLink());
			sb.append("}");
			return sb.ToString();
		}

		public override int GetHashCode()
		{
			if (hash == 0)
			{
				int h = TYPE_HASH;
				// Each nullable field adds its own constant when null, or its hash plus that
				// constant otherwise, and the result is XORed into h.
				h ^= ((bold == null) ? -606169131 : bold.GetHashCode() + -606169131);
				h ^= ((fonSize == null) ? 1209390870 : fonSize.GetHashCode() + 1209390870);
				h ^= ((textTransform == null) ? -1636014737 : textTransform.GetHashCode() + -1636014737);
				h ^= ((list == null) ? -605876754 : list.GetHashCode() + -605876754);
				// The level is added to its constant with no null branch. For example, level 0
				// contributes -1602426828 and level 1 contributes -1602426827.
				h ^= (level + -1602426828);
				h ^= ((halign == null) ? 1745871085 : halign.GetHashCode() + 1745871085);
				h ^= ((link == null) ? -605876918 : link.GetHashCode() + -605876918);
				// 0 is the empty-cache marker, so a computed 0 is stored as TYPE_HASH instead.
				hash = ((h == 0) ? TYPE_HASH : h);
			}
			return hash;
		}

		/// <summary>
		/// Calls ObjectImpl.clone on this instance first, then returns the shallow copy from the
		/// base method, including the cached hash.
		/// </summary>
		public new virtual object MemberwiseClone() //throws CloneNotSupportedException
		{
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
