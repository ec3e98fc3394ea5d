/*
 * Holds an immutable partial border line whose line style, thickness and color may each be null.
 * create and the set methods store whatever they are given without checks and return a new object,
 * so a set call never changes the receiver. eq treats two nulls in the same field as equal and
 * null against a value as unequal, and GetHashCode folds a fixed constant in place of each null
 * field before caching the result.
 */
using System;

using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using schema.runtime.datatypes;
using schema.runtime.err;

namespace genrap.logic.intf.types
{
	[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class BorderLineModify : ImmObject
	{
		private const int TYPE_HASH = -1782277318;
		private int hash;

		private readonly genrap.reportschema.@base.LineStyle lineStyle;
		private readonly genrap.reportschema.@base.Length thickness;
		private readonly genrap.reportschema.@base.Color color;

		private BorderLineModify(genrap.reportschema.@base.LineStyle lineStyle, genrap.reportschema.@base.Length thickness, genrap.reportschema.@base.Color color)
		{
			this.hash = 0;

			this.lineStyle = lineStyle;
			this.thickness = thickness;
			this.color = color;
		}

		/// <summary>
		/// Unlike BorderLine.create nothing is checked; every mix of nulls, including all three,
		/// gives a valid instance.
		/// </summary>
		public static BorderLineModify create(genrap.reportschema.@base.LineStyle lineStyleOrNull, genrap.reportschema.@base.Length thicknessOrNull, genrap.reportschema.@base.Color colorOrNull)
		{

			return new BorderLineModify(lineStyleOrNull, thicknessOrNull, colorOrNull);
		}

		/// <summary>
		/// May return null; the same holds for the other two tryGet methods.
		/// </summary>
		public virtual genrap.reportschema.@base.LineStyle tryGetLineStyle()
		{
			return this.lineStyle;
		}

		public virtual genrap.reportschema.@base.Length tryGetThickness()
		{
			return this.thickness;
		}

		public virtual genrap.reportschema.@base.Color tryGetColor()
		{
			return this.color;
		}

		public virtual BorderLineModify setLineStyle(genrap.reportschema.@base.LineStyle lineStyleOrNull)
		{
			// Passing null clears the line style in the copy while the receiver keeps its value.
			return new BorderLineModify(lineStyleOrNull, thickness, color);
		}

		public virtual BorderLineModify setThickness(genrap.reportschema.@base.Length thicknessOrNull)
		{
			return new BorderLineModify(lineStyle, thicknessOrNull, color);
		}

		public virtual BorderLineModify setColor(genrap.reportschema.@base.Color colorOrNull)
		{
			return new BorderLineModify(lineStyle, thickness, colorOrNull);
		}

		public override bool Equals(Object obj)
		{
			return obj is BorderLineModify && this.eq((BorderLineModify)obj);
		}

		public virtual bool eq(BorderLineModify obj)
		{
			if (null == obj) {
				return false;
			}

			if ((object)this == (object)obj) {
				return true;
			}

			return eqLineStyle(this, obj) && eqThickness(this, obj) && eqColor(this, obj);
		}

		/// <summary>
		/// Both null gives true, exactly one null gives false, otherwise the line style's own eq
		/// decides.
		/// </summary>
		private static bool eqLineStyle(BorderLineModify o1, BorderLineModify o2)
		{
			genrap.reportschema.@base.LineStyle v1 = o1.tryGetLineStyle();
			genrap.reportschema.@base.LineStyle v2 = o2.tryGetLineStyle();

			if (null == v1) {
				return (null == v2);
			} else {
				return (null != v2) && v1.eq(v2);
			}
		}

		private static bool eqThickness(BorderLineModify o1, BorderLineModify o2)
		{
			genrap.reportschema.@base.Length v1 = o1.tryGetThickness();
			genrap.reportschema.@base.Length v2 = o2.tryGetThickness();

			if (null == v1) {
				return (null == v2);
			} else {
				return (null != v2) && v1.eq(v2);
			}
		}

		private static bool eqColor(BorderLineModify o1, BorderLineModify o2)
		{
			genrap.reportschema.@base.Color v1 = o1.tryGetColor();
			genrap.reportschema.@base.Color v2 = o2.tryGetColor();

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
			// A null part goes through append(object) and prints as null, e.g. {lineStyle=null,
			// thickness=..., color=...}.
			buf.append((object)this.tryGetLineStyle());
			buf.append(", ");
			buf.append("thickness=");
			buf.append((object)this.tryGetThickness());
			buf.append(", ");
			buf.append("color=");
			buf.append((object)this.tryGetColor());
			buf.append("}");
			return buf.ToString();
		}

		public override int GetHashCode()
		{
			if (0 == this.hash) {
				int h = BorderLineModify.TYPE_HASH;
				// A null field contributes only its constant, the same bits as a value whose own
				// hash is 0; the per-field constants are the ones BorderLine uses for the same
				// fields.
				h ^= (null != this.lineStyle ? this.lineStyle.GetHashCode() + -1043412275 : -1043412275);
				h ^= (null != this.thickness ? this.thickness.GetHashCode() + -243831772 : -243831772);
				h ^= (null != this.color ? this.color.GetHashCode() + -1610449901 : -1610449901);
				// A 0 result is swapped for TYPE_HASH so a 0 in hash still means not yet computed.
				this.hash = (0 == h) ? BorderLineModify.TYPE_HASH : h;
			}

			return this.hash;
		}

		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		[JavaFlags(4227077)]
		public virtual Object MemberwiseClone()
		{
			// ObjectImpl.clone runs first; the shallow copy keeps the cached hash, which matches
			// its copied fields.
			ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
