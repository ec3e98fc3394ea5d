/*
 * Immutable description of one chart series: the formatted expression it plots, its line style,
 * fill style, label and a hasDesc flag. create and the setters reject null for the four reference
 * fields and return new instances, leaving the receiver untouched. Every field of an existing
 * series is therefore set. eq compares field by field through each type's eq, and GetHashCode
 * folds every field into a cached value.
 */
#pragma warning disable 108

using java.lang;

using com.ms.vjsharp.lang;
using com.ms.vjsharp.cor;

using ocean.common;

using schema.runtime.err;

namespace genrap.reportschema.document
{
	
	/// <summary>schema RSChartSerie = { expr of FormatExpr | lineStyle of RSBorderLine | fillColor of RSSerieStyle | label of RSChartLabel | hasDesc of boolean }</summary>
	[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class RSChartSerie : schema.runtime.datatypes.ImmObject
	{
		
		/// <summary>
		/// Hash seed. It is also stored when the computed hash comes out as zero.
		/// </summary>
		private const int TYPE_HASH = -1650561697;
		
		/// <summary>
		/// Cached hash, where zero means not yet computed. Each new instance made by a setter
		/// starts again at zero.
		/// </summary>
		private int hash;

		private readonly FormatExpr expr;
		
		private readonly genrap.reportschema.@base.RSBorderLine lineStyle;
		
		private readonly RSSerieStyle fillColor;
		
		private readonly RSChartLabel label;
		
		/// <summary>
		/// Plain boolean with no null state. It is the only field whose checks in create and
		/// setHasDesc are always true.
		/// </summary>
		private readonly bool hasDesc;
		
		private RSChartSerie(FormatExpr expr, genrap.reportschema.@base.RSBorderLine lineStyle, RSSerieStyle fillColor, RSChartLabel label, bool hasDesc)
			: base()
		{
			this.hash = 0;
			
			this.expr = expr;
			this.lineStyle = lineStyle;
			this.fillColor = fillColor;
			this.label = label;
			this.hasDesc = hasDesc;
		}
		
		
		/// <summary>
		/// Checks run in parameter order, so the first null argument is the one that fails. The
		/// ensure(true) sits in the slot of hasDesc, which cannot be null.
		/// </summary>
		public static RSChartSerie create(FormatExpr expr, genrap.reportschema.@base.RSBorderLine lineStyle, RSSerieStyle fillColor, RSChartLabel label, bool hasDesc)
		{
			SchemaException.ensure(expr != null);
			SchemaException.ensure(lineStyle != null);
			SchemaException.ensure(fillColor != null);
			SchemaException.ensure(label != null);
			SchemaException.ensure(true);
			return new RSChartSerie(expr, lineStyle, fillColor, label, hasDesc);;
		}  // create
		
		
		public virtual FormatExpr getExpr()
		{
			return expr;
		}  // getExpr
		
		public virtual genrap.reportschema.@base.RSBorderLine getLineStyle()
		{
			return lineStyle;
		}  // getLineStyle
		
		public virtual RSSerieStyle getFillColor()
		{
			return fillColor;
		}  // getFillColor
		
		public virtual RSChartLabel getLabel()
		{
			return label;
		}  // getLabel
		
		public virtual bool getHasDesc()
		{
			return hasDesc;
		}  // getHasDesc
		
		
		/// <summary>
		/// Each setter validates only its own argument and copies the other four fields unchanged
		/// into a new series.
		/// </summary>
		public virtual RSChartSerie setExpr(FormatExpr expr)
		{
			SchemaException.ensure(expr != null);
			return new RSChartSerie(expr, lineStyle, fillColor, label, hasDesc);;
		}  // setExpr
		
		public virtual RSChartSerie setLineStyle(genrap.reportschema.@base.RSBorderLine lineStyle)
		{
			SchemaException.ensure(lineStyle != null);
			return new RSChartSerie(expr, lineStyle, fillColor, label, hasDesc);;
		}  // setLineStyle
		
		public virtual RSChartSerie setFillColor(RSSerieStyle fillColor)
		{
			SchemaException.ensure(fillColor != null);
			return new RSChartSerie(expr, lineStyle, fillColor, label, hasDesc);;
		}  // setFillColor
		
		public virtual RSChartSerie setLabel(RSChartLabel label)
		{
			SchemaException.ensure(label != null);
			return new RSChartSerie(expr, lineStyle, fillColor, label, hasDesc);;
		}  // setLabel
		
		public virtual RSChartSerie setHasDesc(bool hasDesc)
		{
			SchemaException.ensure(true);
			return new RSChartSerie(expr, lineStyle, fillColor, label, hasDesc);;
		}  // setHasDesc

		public override bool Equals(object obj)
		{
			return obj is RSChartSerie && eq((RSChartSerie)obj);
		}  // Equals
		
		/// <summary>
		/// Null is unequal and the same reference is equal. Otherwise the five field checks run in
		/// the order expr, lineStyle, fillColor, label, hasDesc, and the first mismatch ends the
		/// comparison.
		/// </summary>
		public virtual bool eq(RSChartSerie obj)
		{
			if (obj == null)
			{
				return false;
			}
			if ((object)this == (object)obj)
			{
				return true;
			}
			return eqExpr(this, obj) && eqLineStyle(this, obj) && eqFillColor(this, obj) && eqLabel(this, obj) && eqHasDesc(this, obj);;
		}
		
		/// <summary>
		/// The null branches let two missing fields compare equal. Series built through create
		/// never have missing fields.
		/// </summary>
		private static bool eqExpr(RSChartSerie o1, RSChartSerie o2)
		{
			FormatExpr m1 = o1.getExpr();
			FormatExpr m2 = o2.getExpr();
			if (m1 == null)
			{
				return m2 == null;
			}
			return m2 != null && m1.eq(m2);
		}  // eqExpr

		private static bool eqLineStyle(RSChartSerie o1, RSChartSerie o2)
		{
			genrap.reportschema.@base.RSBorderLine m1 = o1.getLineStyle();
			genrap.reportschema.@base.RSBorderLine m2 = o2.getLineStyle();
			if (m1 == null)
			{
				return m2 == null;
			}
			return m2 != null && m1.eq(m2);
		}  // eqLineStyle

		private static bool eqFillColor(RSChartSerie o1, RSChartSerie o2)
		{
			RSSerieStyle m1 = o1.getFillColor();
			RSSerieStyle m2 = o2.getFillColor();
			if (m1 == null)
			{
				return m2 == null;
			}
			return m2 != null && m1.eq(m2);
		}  // eqFillColor

		private static bool eqLabel(RSChartSerie o1, RSChartSerie o2)
		{
			RSChartLabel m1 = o1.getLabel();
			RSChartLabel m2 = o2.getLabel();
			if (m1 == null)
			{
				return m2 == null;
			}
			return m2 != null && m1.eq(m2);
		}  // eqLabel

		/// <summary>
		/// Booleans need no null handling, so this is a direct comparison.
		/// </summary>
		private static bool eqHasDesc(RSChartSerie o1, RSChartSerie o2)
		{
			bool m1 = o1.getHasDesc();
			bool m2 = o2.getHasDesc();
			return m1 == m2;
		}  // eqHasDesc

		/// <summary>
		/// Output has the shape {expr=..., lineStyle=..., fillColor=..., label=..., hasDesc=...},
		/// using each field's ToString.
		/// </summary>
		public override string ToString()
		{
			StringBuffer buf = new StringBuffer();
			buf.append("{");
			buf.append("expr=");
			buf.append(getExpr());
			buf.append(", ");
			buf.append("lineStyle=");
			buf.append(getLineStyle());
			buf.append(", ");
			buf.append("fillColor=");
			buf.append(getFillColor());
			buf.append(", ");
			buf.append("label=");
			buf.append(getLabel());
			buf.append(", ");
			buf.append("hasDesc=");
			buf.append(getHasDesc());
			buf.append("}");
			return buf.ToString();
		}  // ToString
		
		/// <summary>
		/// Each reference field adds its own hash plus a fixed offset before the XOR. hasDesc
		/// contributes one of two fixed constants, so flipping only the flag changes the result. A
		/// final zero is replaced by the seed to keep the cache marker meaningful.
		/// </summary>
		public override int GetHashCode()
		{
			if (hash == 0)
			{
				int hc = TYPE_HASH;
				hc ^= expr.GetHashCode() + -606070971;
				hc ^= lineStyle.GetHashCode() + -1043412275;
				hc ^= fillColor.GetHashCode() + -378161072;
				hc ^= label.GetHashCode() + -1602565212;
				hc ^= hasDesc ? -1707210501 : 1707210500;
				hash = (hc != 0) ? hc : TYPE_HASH;
			}
			return hash;
		}  // GetHashCode

		/// <summary>
		/// Hides the inherited MemberwiseClone. ObjectImpl.clone runs first under the declared
		/// CloneNotSupportedException, then the base copy is returned.
		/// </summary>
		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		[JavaFlags(4227077)]
		public virtual System.Object MemberwiseClone()
		{
			ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}  // clone
	}  // RSChartSerie
}  // namespace genrap.reportschema.document
