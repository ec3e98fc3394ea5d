/*
 * Immutable description of one border line made of optional lineStyle, thisckness and color
 * values, all from genrap.reportschema.@base. Any field may be null: create takes all three as
 * given, and each setter returns a new instance with one field replaced and the other two copied.
 * eq compares the three fields in order, treating two nulls as equal and a null against a value as
 * unequal. GetHashCode gives a null field a fixed contribution, so nulls still hash consistently.
 */
namespace genrap.reportschema.document
{
	using com.ms.vjsharp.cor;
	using com.ms.vjsharp.lang;
	using schema.runtime.err;
	using System;
	using ocean.common;
	using genrap.reportschema.@base;
	[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class RSStyleBorderLine : schema.runtime.datatypes.ImmObject
	{
		private  int       hash          = 0;
		private  const int TYPE_HASH     = 268809808;

		private readonly genrap.reportschema.@base.LineStyle lineStyle;
		private readonly genrap.reportschema.@base.Length thisckness;
		private readonly genrap.reportschema.@base.Color color;
		private RSStyleBorderLine(genrap.reportschema.@base.LineStyle lineStyle, genrap.reportschema.@base.Length thisckness, genrap.reportschema.@base.Color color)
		{
			this.lineStyle = lineStyle;
			this.thisckness = thisckness;
			this.color = color;
		}

		/// <summary>
		/// Any combination of nulls is accepted, including all three, which gives a line that
		/// prints as "{lineStyle=null, thisckness=null, color=null}".
		/// </summary>
		public static RSStyleBorderLine create(genrap.reportschema.@base.LineStyle lineStyleOrNull, genrap.reportschema.@base.Length thiscknessOrNull, genrap.reportschema.@base.Color colorOrNull)
		{
			return new RSStyleBorderLine(lineStyleOrNull, thiscknessOrNull, colorOrNull);
		}

		public virtual genrap.reportschema.@base.LineStyle tryGetLineStyle()
		{
			return this.lineStyle;
		}

		public virtual genrap.reportschema.@base.Length tryGetThisckness()
		{
			return this.thisckness;
		}

		public virtual genrap.reportschema.@base.Color tryGetColor()
		{
			return this.color;
		}

		public virtual RSStyleBorderLine setLineStyle(genrap.reportschema.@base.LineStyle lineStyleOrNull)
		{
			return new RSStyleBorderLine(lineStyleOrNull, this.thisckness, this.color);
		}

		public virtual RSStyleBorderLine setThisckness(genrap.reportschema.@base.Length thiscknessOrNull)
		{
			return new RSStyleBorderLine(this.lineStyle, thiscknessOrNull, this.color);
		}

		public virtual RSStyleBorderLine setColor(genrap.reportschema.@base.Color colorOrNull)
		{
			return new RSStyleBorderLine(this.lineStyle, this.thisckness, colorOrNull);
		}

		public override bool Equals(Object obj)
		{
			return obj is RSStyleBorderLine && this.eq((RSStyleBorderLine)obj);
		}

		public virtual bool eq(RSStyleBorderLine obj)
		{			
			if (obj == null) {
				return false;
			}
			if (this == obj) {
				return true;
			}

			// Stops at the first differing field, so a lineStyle mismatch skips the other two
			// comparisons.
			return eqLineStyle(this, obj) && eqThisckness(this, obj) && eqColor(this, obj);
		}

		private static bool eqLineStyle(RSStyleBorderLine o1, RSStyleBorderLine o2)
		{
			genrap.reportschema.@base.LineStyle v1 = o1.tryGetLineStyle();
			genrap.reportschema.@base.LineStyle v2 = o2.tryGetLineStyle();
			// A null field matches only another null; otherwise the field type's own eq decides.
			if (v1 == null) {
				if (v2 != null) {
					return false;
				}
			} else if (v2 == null || !v1.eq(v2)) {
				return false;
			}
			return true;
		}

		private static bool eqThisckness(RSStyleBorderLine o1, RSStyleBorderLine o2)
		{
			genrap.reportschema.@base.Length v1 = o1.tryGetThisckness();
			genrap.reportschema.@base.Length v2 = o2.tryGetThisckness();
			if (v1 == null) {
				if (v2 != null) {
					return false;
				}
			} else if (v2 == null || !v1.eq(v2)) {
				return false;
			}
			return true;
		}

		private static bool eqColor(RSStyleBorderLine o1, RSStyleBorderLine o2)
		{
			genrap.reportschema.@base.Color v1 = o1.tryGetColor();
			genrap.reportschema.@base.Color v2 = o2.tryGetColor();
			if (v1 == null) {
				if (v2 != null) {
					return false;
				}
			} else if (v2 == null || !v1.eq(v2)) {
				return false;
			}
			return true;
		}

		public override String ToString()
		{
			java.lang.StringBuffer result = new java.lang.StringBuffer();
			result.append("{");
			result.append("lineStyle=");
			result.append(this.tryGetLineStyle());
			result.append(", ");
			result.append("thisckness=");
			result.append(this.tryGetThisckness());
			result.append(", ");
			result.append("color=");
			result.append(this.tryGetColor());
			result.append("}");
			return result.ToString();
		}

		public override int GetHashCode()
		{
			if (hash == 0) {
				int result = TYPE_HASH;
				// A null field contributes only its offset constant, and a present one adds that
				// same constant to its own hash. So a null and a value whose hash is zero
				// contribute the same bits, and only eq tells them apart.
				result ^= lineStyle != null ? lineStyle.GetHashCode() + -1043412275 : -1043412275;
				result ^= thisckness != null ? thisckness.GetHashCode() + 2114757677 : 2114757677;
				result ^= color != null ? color.GetHashCode() + -1610449901 : -1610449901;
				// As in the other types, a computed zero is swapped for TYPE_HASH so zero keeps
				// meaning not yet computed.
				hash = result != 0 ? result : TYPE_HASH;
			}
			return hash;
		}

		/// <summary>
		/// Shallow copy from System.Object.MemberwiseClone; the copy shares the three field objects
		/// and carries over the cached hash.
		/// </summary>
		[JavaFlags(4227077)]
		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public virtual Object MemberwiseClone()
		{
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}

	}
}
