/*
 * Holds an immutable border line made of a line style, a thickness and a color, none of which may
 * be null. Instances come only from create or from the set methods, which check their argument and
 * return a new object, leaving the receiver unchanged. eq compares the three parts in turn with
 * their own eq, and GetHashCode mixes the parts' hashes once and caches the result.
 */
using System;

using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using schema.runtime.datatypes;
using schema.runtime.err;

namespace genrap.logic.intf.types
{
	[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class BorderLine : ImmObject
	{
		/// <summary>
		/// Seed for the hash, and the value kept when the mixed result comes to 0.
		/// </summary>
		private const int TYPE_HASH = -476807584;
		/// <summary>
		/// Cached hash, 0 until GetHashCode first runs; each new instance from a set method starts
		/// again at 0.
		/// </summary>
		private int hash;

		private readonly genrap.reportschema.@base.LineStyle lineStyle;
		private readonly genrap.reportschema.@base.Length thickness;
		private readonly genrap.reportschema.@base.Color color;

		/// <summary>
		/// Private, so create and the set methods, which all reject null parts, are the only ways
		/// to build one.
		/// </summary>
		private BorderLine(genrap.reportschema.@base.LineStyle lineStyle, genrap.reportschema.@base.Length thickness, genrap.reportschema.@base.Color color)
		{
			this.hash = 0;

			this.lineStyle = lineStyle;
			this.thickness = thickness;
			this.color = color;
		}

		public static BorderLine create(genrap.reportschema.@base.LineStyle lineStyle, genrap.reportschema.@base.Length thickness, genrap.reportschema.@base.Color color)
		{
			SchemaException.ensure(lineStyle != null);
			SchemaException.ensure(thickness != null);
			SchemaException.ensure(color != null);

			return new BorderLine(lineStyle, thickness, color);
		}

		public virtual genrap.reportschema.@base.LineStyle getLineStyle()
		{
			return this.lineStyle;
		}

		public virtual genrap.reportschema.@base.Length getThickness()
		{
			return this.thickness;
		}

		public virtual genrap.reportschema.@base.Color getColor()
		{
			return this.color;
		}

		/// <summary>
		/// Returns a copy with only the line style replaced; e.g. b.setLineStyle(s) leaves b as it
		/// was.
		/// </summary>
		public virtual BorderLine setLineStyle(genrap.reportschema.@base.LineStyle lineStyle)
		{
			SchemaException.ensure(lineStyle != null);

			return new BorderLine(lineStyle, thickness, color);
		}

		public virtual BorderLine setThickness(genrap.reportschema.@base.Length thickness)
		{
			SchemaException.ensure(thickness != null);

			return new BorderLine(lineStyle, thickness, color);
		}

		public virtual BorderLine setColor(genrap.reportschema.@base.Color color)
		{
			SchemaException.ensure(color != null);

			return new BorderLine(lineStyle, thickness, color);
		}

		public override bool Equals(Object obj)
		{
			// A null obj or one of another type fails the is test and gives false before eq is
			// reached.
			return obj is BorderLine && this.eq((BorderLine)obj);
		}

		public virtual bool eq(BorderLine obj)
		{
			if (null == obj) {
				return false;
			}

			if ((object)this == (object)obj) {
				return true;
			}

			// The chain stops at the first part that differs, so color is compared only when style
			// and thickness match.
			return eqLineStyle(this, obj) && eqThickness(this, obj) && eqColor(this, obj);
		}

		private static bool eqLineStyle(BorderLine o1, BorderLine o2)
		{
			genrap.reportschema.@base.LineStyle v1 = o1.getLineStyle();
			genrap.reportschema.@base.LineStyle v2 = o2.getLineStyle();

			if (null == v1) {
				return (null == v2);
			} else {
				return (null != v2) && v1.eq(v2);
			}
		}

		private static bool eqThickness(BorderLine o1, BorderLine o2)
		{
			genrap.reportschema.@base.Length v1 = o1.getThickness();
			genrap.reportschema.@base.Length v2 = o2.getThickness();

			if (null == v1) {
				return (null == v2);
			} else {
				return (null != v2) && v1.eq(v2);
			}
		}

		private static bool eqColor(BorderLine o1, BorderLine o2)
		{
			genrap.reportschema.@base.Color v1 = o1.getColor();
			genrap.reportschema.@base.Color v2 = o2.getColor();

			if (null == v1) {
				return (null == v2);
			} else {
				return (null != v2) && v1.eq(v2);
			}
		}

		public override String ToString()
		{
			java.lang.StringBuffer buf = new java.lang.StringBuffer();
			buf.append("{");
			buf.append("lineStyle=");
			buf.append((object)this.getLineStyle());
			buf.append(", ");
			buf.append("thickness=");
			buf.append((object)this.getThickness());
			buf.append(", ");
			buf.append("color=");
			buf.append((object)this.getColor());
			buf.append("}");
			return buf.ToString();
		}

		public override int GetHashCode()
		{
			if (0 == this.hash) {
				// Each part's GetHashCode is called without a null check, which holds because no
				// instance can carry a null part.
				int h = BorderLine.TYPE_HASH;
				h ^= (this.lineStyle.GetHashCode() + -1043412275);
				h ^= (this.thickness.GetHashCode() + -243831772);
				h ^= (this.color.GetHashCode() + -1610449901);
				// A result of 0 is swapped for TYPE_HASH so the cache never holds 0 and is not
				// recomputed on every call.
				this.hash = (0 == h) ? BorderLine.TYPE_HASH : h;
			}

			return this.hash;
		}

		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		[JavaFlags(4227077)]
		public virtual Object MemberwiseClone()
		{
			// ObjectImpl.clone runs before the shallow copy, which carries the cached hash along
			// with the parts it came from.
			ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
