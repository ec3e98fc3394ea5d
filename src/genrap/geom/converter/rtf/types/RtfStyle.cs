/*
 * Immutable style record made of an RtfStyleType, a name string and an RtfStyleElems list. create
 * and the three setters all refuse null, so every field is non-null. Each setter returns a new
 * record that keeps the other two fields. Records compare field by field, with the name compared
 * by ordinal string equality. The hash is mixed from the three field hashes and cached. RtfStyles
 * keeps these records as an ordered list.
 */
using System;
using com.ms.vjsharp.cor;
namespace genrap.geom.converter.rtf.types
{
	[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class RtfStyle : schema.runtime.datatypes.ImmObject
	{
		private const int TYPE_HASH = - 246827571;
		/// <summary>
		/// Cached hash; zero marks it as not computed yet.
		/// </summary>
		private int hash;
		private readonly RtfStyleType styleType;
		private readonly System.String styleName;
		private readonly RtfStyleElems elems;
		
		public static RtfStyle create(RtfStyleType styleType, System.String styleName, RtfStyleElems elems)
		{
			schema.runtime.err.SchemaException.ensure(styleType != null);
			schema.runtime.err.SchemaException.ensure(styleName != null);
			schema.runtime.err.SchemaException.ensure(elems != null);
			return new RtfStyle(styleType, styleName, elems);
		}
		
		private RtfStyle(RtfStyleType styleType, System.String styleName, RtfStyleElems elems)
		{
			hash = 0;
			this.styleType = styleType;
			this.styleName = styleName;
			this.elems = elems;
		}
		
		public virtual RtfStyleType getStyleType()
		{
			return styleType;
		}
		
		public virtual System.String getStyleName()
		{
			return styleName;
		}
		
		public virtual RtfStyleElems getElems()
		{
			return elems;
		}
		
		public virtual RtfStyle setStyleType(RtfStyleType styleType)
		{
			schema.runtime.err.SchemaException.ensure(styleType != null);
			return new RtfStyle(styleType, styleName, elems);
		}
		
		public virtual RtfStyle setStyleName(System.String styleName)
		{
			schema.runtime.err.SchemaException.ensure(styleName != null);
			return new RtfStyle(styleType, styleName, elems);
		}
		
		public virtual RtfStyle setElems(RtfStyleElems elems)
		{
			schema.runtime.err.SchemaException.ensure(elems != null);
			return new RtfStyle(styleType, styleName, elems);
		}
		
		public override bool Equals(System.Object obj)
		{
			return obj is RtfStyle && eq((RtfStyle) obj);
		}
		
		/// <summary>
		/// Compares the type first, then the name, then the elements, stopping at the first
		/// difference. The element list is therefore only compared when the type and name already
		/// match.
		/// </summary>
		public virtual bool eq(RtfStyle obj)
		{
			if (obj == null)
				return false;
			if (this == obj)
				return true;
			return eqStyleType(this, obj) && eqStyleName(this, obj) && eqElems(this, obj);
		}
		
		private static bool eqStyleType(RtfStyle o1, RtfStyle o2)
		{
			RtfStyleType f1 = o1.getStyleType();
			RtfStyleType f2 = o2.getStyleType();
			return f1 == null?f2 == null:f2 != null && f1.eq(f2);
		}
		
		/// <summary>
		/// String equality is by content, so two styles built from separate but equal name strings
		/// compare equal.
		/// </summary>
		private static bool eqStyleName(RtfStyle o1, RtfStyle o2)
		{
			System.String f1 = o1.getStyleName();
			System.String f2 = o2.getStyleName();
			return f1 == null?f2 == null:f2 != null && f1.Equals(f2);
		}
		
		private static bool eqElems(RtfStyle o1, RtfStyle o2)
		{
			RtfStyleElems f1 = o1.getElems();
			RtfStyleElems f2 = o2.getElems();
			return f1 == null?f2 == null:f2 != null && f1.eq(f2);
		}
		
		public override System.String ToString()
		{
			System.Text.StringBuilder s = new System.Text.StringBuilder();
			s.Append("{");
			s.Append("styleType=");
			s.Append(getStyleType());
			s.Append(", ");
			s.Append("styleName=");
			s.Append(getStyleName());
			s.Append(", ");
			s.Append("elems=");
			s.Append(getElems());
			s.Append("}");
			return s.ToString();
		}
		
		/// <summary>
		/// Hashes the name with StringImpl.hashCode, as RtfStyleWord does, and offsets each field
		/// hash by its own constant before the XOR into TYPE_HASH. A zero outcome is replaced by
		/// TYPE_HASH to keep zero as the "uncomputed" mark.
		/// </summary>
		public override int GetHashCode()
		{
			if (hash == 0)
			{
				int result = TYPE_HASH;
				result ^= styleType.GetHashCode() + - 1725934277;
				result ^= com.ms.vjsharp.lang.StringImpl.hashCode(styleName) + - 1726136180;
				result ^= elems.GetHashCode() + - 1608699020;
				hash = result != 0?result:TYPE_HASH;
			}
			return hash;
		}
		
		[JavaFlags(4227077)]
		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public virtual System.Object MemberwiseClone()
		{
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
