/*
 * Holds one immutable data point of a chart series: a numeric value, a string data value and a
 * series style. create and setDataval and setStyle reject null strings and styles, and every
 * setter returns a new instance. eq compares the value with ==, the string with Equals and the
 * style with its own eq. GetHashCode mixes all three fields once and caches the result.
 */
using System;

namespace genrap.geom.chart.intf.types.desc
{
	public class SerieData:schema.runtime.datatypes.ImmObject
	{
		private const int TYPE_HASH = 1432983334;
		private int hash;
		/// <summary>
		/// Any double is accepted, including NaN and infinities.
		/// </summary>
		private readonly double value;
		private readonly string dataval;
		private readonly genrap.reportschema.document.RSSerieStyle style;

		private SerieData(double value, string dataval, genrap.reportschema.document.RSSerieStyle style)
		{
			this.hash = 0;
			this.value = value;
			this.dataval = dataval;
			this.style = style;
		}

		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="value"></param>
		/// <param name="dataval"></param>
		/// <param name="style"></param>
		/// <returns></returns>
		public static SerieData create(double value, string dataval, genrap.reportschema.document.RSSerieStyle style)
		{

			// Only dataval and style are checked, and value may be any double.
			schema.runtime.err.SchemaException.ensure(true);
			schema.runtime.err.SchemaException.ensure(dataval != null);
			schema.runtime.err.SchemaException.ensure(style != null);

			return new SerieData(value, dataval, style);
		}

		public virtual double getValue()
		{
			return value;
		}

		public virtual string getDataval()
		{
			return dataval;
		}

		public virtual genrap.reportschema.document.RSSerieStyle getStyle()
		{
			return style;
		}

		/// <summary>
		/// Builds a new point with the other two fields copied, and its hash starts uncomputed.
		/// </summary>
		public virtual SerieData setValue(double value)
		{

			schema.runtime.err.SchemaException.ensure(true);

			return new SerieData(value, this.dataval, this.style);
		}

		public virtual SerieData setDataval(string dataval)
		{

			schema.runtime.err.SchemaException.ensure(dataval != null);

			return new SerieData(this.value, dataval, this.style);
		}

		public virtual SerieData setStyle(genrap.reportschema.document.RSSerieStyle style)
		{

			schema.runtime.err.SchemaException.ensure(style != null);

			return new SerieData(this.value, this.dataval, style);
		}

		/// <summary>
		/// Equality check method
		/// </summary>
		/// <param name="obj"></param>
		/// <returns>true if equals otherwise false.</returns>
		public override bool Equals(object obj)
		{
			return (obj is SerieData) && eq((SerieData) obj);
		}

		public virtual bool eq(SerieData obj)
		{
			if (obj == null)
			{
				return false;
			}
			if (this == obj)
			{
				return true;
			}
			// Compares value, dataval and style in that order and stops at the first mismatch. The
			// reference check comes first, so an instance always equals itself.
			return eqValue(this, obj) && eqDataval(this, obj) && eqStyle(this, obj);
		}

		private static bool eqValue(SerieData o1, SerieData o2)
		{
			double v1 = o1.getValue();
			double v2 = o2.getValue();
			// Because this uses ==, two distinct instances holding NaN are never equal, while 0.0
			// and -0.0 compare equal.
			return (v1 == v2)?true:false;
		}

		private static bool eqDataval(SerieData o1, SerieData o2)
		{
			string s1 = o1.getDataval();
			string s2 = o2.getDataval();
			if (s1 == null)
			{
				return s2 == null;
			}
			// A null string matches only a null string, although create never allows null here.
			return s2 != null && s1.Equals(s2);
		}

		private static bool eqStyle(SerieData o1, SerieData o2)
		{
			genrap.reportschema.document.RSSerieStyle f1 = o1.getStyle();
			genrap.reportschema.document.RSSerieStyle f2 = o2.getStyle();
			if (f1 == null)
			{
				return f2 == null;
			}
			// Styles are compared with RSSerieStyle.eq, not reference equality.
			return f2 != null && f1.eq(f2);
		}

		public override string ToString()
		{
			// Produces for example {value=2.5, dataval=Q1, style=<style's own string>}.
			java.lang.StringBuffer buf = new java.lang.StringBuffer();
			buf.append("{");
			buf.append("value");
			buf.append("=");
			buf.append(getValue());
			buf.append(", ");
			buf.append("dataval");
			buf.append("=");
			buf.append(getDataval());
			buf.append(", ");
			buf.append("style");
			buf.append("=");
			buf.append(getStyle());
			buf.append("}");
			return buf.ToString();
		}

		/// <summary>
		/// Hash code method
		/// </summary>
		/// <returns>Hash code integer.</returns>
		public override int GetHashCode()
		{
			if (hash == 0)
			{
				int code = TYPE_HASH;
				// The value contributes two integer conversions, one of the raw double and one of
				// the double scaled by -2147483648.0, XORed together and offset by a constant.
				// Each field is folded in with XOR.
				code ^= ((com.ms.vjsharp.util.Utilities.doubleToInt(value) ^ com.ms.vjsharp.util.Utilities.doubleToInt(value * - 2147483648.0)) + - 1593319903);
				code ^= com.ms.vjsharp.lang.StringImpl.hashCode(dataval) + - 960454681;
				code ^= style.GetHashCode() + - 1595512223;
				
				// A mixed result of 0 is stored as TYPE_HASH, so the cache never holds 0 after the
				// first call.
				this.hash = (code != 0)?code:TYPE_HASH;
			}
			return hash;
		}

		public new virtual object MemberwiseClone()
		{

			// Runs the runtime clone hook and then returns a shallow copy that shares the style
			// reference.
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
