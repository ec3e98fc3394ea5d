/*
 * Pairs a required text style with a required list of text elements as an immutable value. create
 * and both set methods reject null, and each set method returns a new instance instead of changing
 * this one. Equality and hashing combine both parts, and the hash is computed once and cached.
 */
using System;
using java.lang;
using schema.runtime.datatypes;
using schema.runtime.err;

namespace genrap.geom.clipboard.html.importHtml.types
{
	[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class SimplifiedHTMLText : ImmObject
	{
		private const int TYPE_HASH = -767087888;

		/// <summary>
		/// Zero means not yet computed, and GetHashCode never stores zero, so it fills this at most
		/// once.
		/// </summary>
		private int hash;
		private readonly SimplifiedHTMLTextStyle style;
		private readonly SimplifiedHTMLTextElems textElems;

		private SimplifiedHTMLText(SimplifiedHTMLTextStyle style, SimplifiedHTMLTextElems textElems)
		{
			hash = 0;
			this.style = style;
			this.textElems = textElems;
		}

		public static SimplifiedHTMLText create(SimplifiedHTMLTextStyle style, SimplifiedHTMLTextElems textElems)
		{
			SchemaException.ensure(style != null);
			SchemaException.ensure(textElems != null);
			return new SimplifiedHTMLText(style, textElems);
		}

		public virtual SimplifiedHTMLTextStyle getStyle()
		{
			return style;
		}

		public virtual SimplifiedHTMLTextElems getTextElems()
		{
			return textElems;
		}

		public virtual SimplifiedHTMLText setStyle(SimplifiedHTMLTextStyle style)
		{
			SchemaException.ensure(style != null);
			return new SimplifiedHTMLText(style, textElems);
		}

		public virtual SimplifiedHTMLText setTextElems(SimplifiedHTMLTextElems textElems)
		{
			SchemaException.ensure(textElems != null);
			return new SimplifiedHTMLText(style, textElems);
		}

		public override System.Boolean Equals(System.Object obj)
		{
			return obj is SimplifiedHTMLText && eq((SimplifiedHTMLText)obj);
		}

		public virtual System.Boolean eq(SimplifiedHTMLText obj)
		{
			if (obj == null)
			{
				return false;
			}
			if (this == obj)
			{
				return true;
			}
			// The style is compared first; the element lists are compared through
			// SimplifiedHTMLTextElems.eq, which compares their backing arrays.
			return eqStyle(this, obj) && eqTextElems(this, obj);
		}

		private static System.Boolean eqStyle(SimplifiedHTMLText o1, SimplifiedHTMLText o2)
		{
			SimplifiedHTMLTextStyle v1 = o1.getStyle();
			SimplifiedHTMLTextStyle v2 = o2.getStyle();
			// Both fields are non-null on every construction path, so in practice this comes down
			// to v1.eq(v2).
			return v1 == null ? v2 == null : v2 != null && v1.eq(v2);
		}

		private static System.Boolean eqTextElems(SimplifiedHTMLText o1, SimplifiedHTMLText o2)
		{
			SimplifiedHTMLTextElems v1 = o1.getTextElems();
			SimplifiedHTMLTextElems v2 = o2.getTextElems();
			return v1 == null ? v2 == null : v2 != null && v1.eq(v2);
		}

		public override System.String ToString()
		{
			StringBuffer sb = new StringBuffer();
			sb.append("{");
			sb.append("style=");
			sb.append((System.Object)getStyle());
			sb.append(", ");
			sb.append("textElems=");
			sb.append((System.Object)getTextElems());
			sb.append("}");
			return sb.ToString();
		}

		public override System.Int32 GetHashCode()
		{
			if (hash == 0)
			{
				int h = TYPE_HASH;
				// Needs no null checks, since create, setStyle and setTextElems all require
				// non-null values.
				h ^= (-1595512223 + style.GetHashCode());
				h ^= (-298100153 + textElems.GetHashCode());
				// Zero is remapped to TYPE_HASH so it stays free as the "not computed" marker.
				hash = h == 0 ? TYPE_HASH : h;
			}
			return hash;
		}

		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		[com.ms.vjsharp.cor.JavaFlags(4227077)]
		public virtual System.Object MemberwiseClone()
		{
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
