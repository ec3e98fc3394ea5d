/*
 * Pairs one paragraph element's content kind with the font it is drawn in, as an immutable value.
 * create and the two setters check both references with SchemaException.ensure, and each setter
 * returns a new instance. Equality compares font and then kind through their eq methods, and the
 * hash is computed once and cached with 0 as the "not yet computed" marker.
 */
using System;
using schema.runtime.err;
using genrap.reportschema.document;
using java.lang;
using com.ms.vjsharp.lang;
using schema.runtime.datatypes;

namespace genrap.geom.converter.evdom.types
{
	//*** Interfaces ***
	//implements schema.runtime.datatypes.ImmObject

	public class EVParElem: schema.runtime.datatypes.ImmObject
	{
		
		//1. Fields
		private const int TYPE_HASH = 267849183;
		/// <summary>
		/// Cached hash; 0 means not yet computed.
		/// </summary>
		private int hash;
		private readonly RSFont font;
		private readonly EVParElemKind kind;
		//2. Constructors
		private EVParElem(RSFont font, EVParElemKind kind): base()
		{
			this.hash = 0;
			this.font = font;
			this.kind = kind;
		}
		
		/// <summary>
		/// The only public way to build an element; both arguments are checked for null.
		/// </summary>
		public static EVParElem create(RSFont font, EVParElemKind kind)
		{
			SchemaException.ensure(font != null);
			SchemaException.ensure(kind != null);
			return new EVParElem(font, kind);
		}
		
		public virtual RSFont getFont()
		{
			return font;
		}
		
		public virtual EVParElemKind getKind()
		{
			return kind;
		}
		
		/// <summary>
		/// Returns a new element with the same kind and the given font; the receiver is unchanged.
		/// </summary>
		public virtual EVParElem setFont(RSFont font)
		{
			SchemaException.ensure(font != null);
			return new EVParElem(font, kind);
		}
		
		public virtual EVParElem setKind(EVParElemKind kind)
		{
			SchemaException.ensure(kind != null);
			return new EVParElem(font, kind);
		}
		
		public override bool Equals(object obj)
		{
			return obj is EVParElem && eq((EVParElem) obj);
		}
		
		public virtual bool eq(EVParElem obj)
		{
			if (obj == null)
			{
				return false;
			}
			if (ReferenceEquals(this, obj))
			{
				return true;
			}
			// The font is compared first; kind equality is checked only if the fonts match.
			return eqFont(this, obj) && eqKind(this, obj);
		}
		
		private static bool eqFont(EVParElem o1, EVParElem o2)
		{
			RSFont f1 = o1.getFont();
			RSFont f2 = o2.getFont();
			// The null branches treat two nulls as equal, although create and the setters never
			// store null.
			return f1 == null ? f2 == null : f2 != null && f1.eq(f2);
		}
		
		private static bool eqKind(EVParElem o1, EVParElem o2)
		{
			EVParElemKind f1 = o1.getKind();
			EVParElemKind f2 = o2.getKind();
			return f1 == null ? f2 == null : f2 != null && f1.eq(f2);
		}
		
		public override string ToString()
		{
			StringBuffer sb = new StringBuffer();
			sb.append("{");
			sb.append("font=");
			sb.append(getFont());
			sb.append(", ");
			sb.append("kind=");
			sb.append(getKind());
			sb.append("}");
			return sb.ToString();
		}
		
		/// <summary>
		/// Same scheme as EVPar: each field's hash is offset by a fixed constant and XORed into
		/// TYPE_HASH, and a result of 0 is stored as TYPE_HASH so the cache test still works.
		/// </summary>
		public override int GetHashCode()
		{
			if (hash == 0)
			{
				int code = TYPE_HASH;
				code = code ^ (font.GetHashCode() + -606049889);
				code = code ^ (kind.GetHashCode() + -605906716);
				hash = code == 0 ? TYPE_HASH : code;
			}
			return hash;
		}
		
		public virtual System.Object MemberwiseClone()
		{
			ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
