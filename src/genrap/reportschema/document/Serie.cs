/*
 * Describes one chart series as an immutable record: an expression string, its formatting, line
 * style, fill style, a label and a hasDesc flag. create requires the five reference parts to be
 * non-null, checking each through SchemaException.ensure. Every set method copies the other five
 * values into a new Serie, so existing instances never change. eq compares field by field and
 * stops at the first difference, using String.Equals for the expression and each part's own eq for
 * the rest. GetHashCode folds all six fields into one value and caches it.
 */
using genrap.reportschema.@base;
using schema.runtime.datatypes;
using schema.runtime.err;

namespace genrap.reportschema.document
{
	
	public class Serie : ImmObject
	{
		private const int TYPE_HASH = 79774044;
		
		/// <summary>
		/// Lazily cached hash. 0 marks it as not yet computed.
		/// </summary>
		private int hash;
		
		/// <summary>
		/// Compared with String.Equals, so expressions must match exactly, including case.
		/// </summary>
		private readonly System.String expr;
		
		private readonly Formatting formatting;
		
		private readonly RSBorderLine lineStyle;
		
		private readonly RSSerieStyle fillColor;
		
		private readonly RSChartLabel name;
		
		/// <summary>
		/// A plain bool, so it needs no null check in create or setHasDesc.
		/// </summary>
		private readonly bool hasDesc;
		
		private Serie(System.String expr, Formatting formatting, RSBorderLine lineStyle, RSSerieStyle fillColor, RSChartLabel name, bool hasDesc)
		{
			hash = 0;
			this.expr = expr;
			this.formatting = formatting;
			this.lineStyle = lineStyle;
			this.fillColor = fillColor;
			this.name = name;
			this.hasDesc = hasDesc;
		}
		
		public static Serie create(System.String expr, Formatting formatting, RSBorderLine lineStyle, RSSerieStyle fillColor, RSChartLabel name, bool hasDesc)
		{
			if (expr == null)
				SchemaException.ensure(false);
			if (formatting == null)
				SchemaException.ensure(false);
			if (lineStyle == null)
				SchemaException.ensure(false);
			if (fillColor == null)
				SchemaException.ensure(false);
			if (name == null)
				SchemaException.ensure(false);
			return new Serie(expr, formatting, lineStyle, fillColor, name, hasDesc);
		}
		
		public virtual System.String getExpr()
		{
			return expr;
		}
		
		public virtual Formatting getFormatting()
		{
			return formatting;
		}
		
		public virtual RSBorderLine getLineStyle()
		{
			return lineStyle;
		}
		
		public virtual RSSerieStyle getFillColor()
		{
			return fillColor;
		}
		
		public virtual RSChartLabel getName()
		{
			return name;
		}
		
		public virtual bool getHasDesc()
		{
			return hasDesc;
		}
		
		public virtual Serie setExpr(System.String expr)
		{
			if (expr == null)
				SchemaException.ensure(false);
			return new Serie(expr, formatting, lineStyle, fillColor, name, hasDesc);
		}
		
		public virtual Serie setFormatting(Formatting formatting)
		{
			if (formatting == null)
				SchemaException.ensure(false);
			return new Serie(expr, formatting, lineStyle, fillColor, name, hasDesc);
		}
		
		public virtual Serie setLineStyle(RSBorderLine lineStyle)
		{
			if (lineStyle == null)
				SchemaException.ensure(false);
			return new Serie(expr, formatting, lineStyle, fillColor, name, hasDesc);
		}
		
		public virtual Serie setFillColor(RSSerieStyle fillColor)
		{
			if (fillColor == null)
				SchemaException.ensure(false);
			return new Serie(expr, formatting, lineStyle, fillColor, name, hasDesc);
		}
		
		public virtual Serie setName(RSChartLabel name)
		{
			if (name == null)
				SchemaException.ensure(false);
			return new Serie(expr, formatting, lineStyle, fillColor, name, hasDesc);
		}
		
		/// <summary>
		/// Unlike the other setters, there is nothing to check here, since a bool cannot be null.
		/// </summary>
		public virtual Serie setHasDesc(bool hasDesc)
		{
			return new Serie(expr, formatting, lineStyle, fillColor, name, hasDesc);
		}
		
		public override bool Equals(System.Object obj)
		{
			bool result;
			if (!(obj is Serie) || !this.eq((Serie)obj))
			{
				result = false;
			}
			else
			{
				result = true;
			}
			return result;
		}
		
		public virtual bool eq(Serie obj)
		{
			if (obj == null)
			{
				return false;
			}
			// The same reference is equal without running the six field helpers.
			if ((System.Object) this == (System.Object) obj)
			{
				return true;
			}
			// The helpers run left to right, and || stops at the first false, so later fields are
			// not compared once one differs.
			if (!eqExpr(this, obj) || !eqFormatting(this, obj) || !eqLineStyle(this, obj) || !eqFillColor(this, obj) || !eqName(this, obj) || !eqHasDesc(this, obj))
			{
				return false;
			}
			return true;
		}
		
		private static bool eqExpr(Serie o1, Serie o2)
		{
			System.String v1 = o1.getExpr();
			System.String v2 = o2.getExpr();
			// The null-tolerant pattern shared by each helper: both null is equal, exactly one
			// null is not, and otherwise the values themselves are compared.
			if (v1 == null)
			{
				if (v2 != null)
				{
					return false;
				}
			}
			else if (v2 == null || !v1.Equals(v2))
			{
				return false;
			}
			return true;
		}
		
		private static bool eqFormatting(Serie o1, Serie o2)
		{
			Formatting v1 = o1.getFormatting();
			Formatting v2 = o2.getFormatting();
			if (v1 == null)
			{
				if (v2 != null)
				{
					return false;
				}
			}
			else if (v2 == null || !v1.eq(v2))
			{
				return false;
			}
			return true;
		}
		
		private static bool eqLineStyle(Serie o1, Serie o2)
		{
			RSBorderLine v1 = o1.getLineStyle();
			RSBorderLine v2 = o2.getLineStyle();
			if (v1 == null)
			{
				if (v2 != null)
				{
					return false;
				}
			}
			else if (v2 == null || !v1.eq(v2))
			{
				return false;
			}
			return true;
		}
		
		private static bool eqFillColor(Serie o1, Serie o2)
		{
			RSSerieStyle v1 = o1.getFillColor();
			RSSerieStyle v2 = o2.getFillColor();
			if (v1 == null)
			{
				if (v2 != null)
				{
					return false;
				}
			}
			else if (v2 == null || !v1.eq(v2))
			{
				return false;
			}
			return true;
		}
		
		private static bool eqName(Serie o1, Serie o2)
		{
			RSChartLabel v1 = o1.getName();
			RSChartLabel v2 = o2.getName();
			if (v1 == null)
			{
				if (v2 != null)
				{
					return false;
				}
			}
			else if (v2 == null || !v1.eq(v2))
			{
				return false;
			}
			return true;
		}
		
		private static bool eqHasDesc(Serie o1, Serie o2)
		{
			bool v1 = o1.getHasDesc();
			bool v2 = o2.getHasDesc();
			return v1 == v2;
		}
		
		public override System.String ToString()
		{
			System.Text.StringBuilder result = new System.Text.StringBuilder();
			result.Append("{");
			result.Append("expr=");
			result.Append(getExpr());
			result.Append(", ");
			result.Append("formatting=");
			result.Append(getFormatting());
			result.Append(", ");
			result.Append("lineStyle=");
			result.Append(getLineStyle());
			result.Append(", ");
			result.Append("fillColor=");
			result.Append(getFillColor());
			result.Append(", ");
			result.Append("name=");
			result.Append(getName());
			result.Append(", ");
			result.Append("hasDesc=");
			// Writes the lowercase words true or false explicitly, rather than the "True"/"False"
			// text .NET would produce for a bool.
			result.Append(getHasDesc() ? "true" : "false");
			result.Append("}");
			return result.ToString();
		}
		
		public override int GetHashCode()
		{
			if (hash == 0)
			{
				int result = TYPE_HASH;
				// Each field's hash is shifted by its own constant before being XORed in, so equal
				// hashes in two different fields do not simply cancel each other out.
				result ^= (com.ms.vjsharp.lang.StringImpl.hashCode(expr) + -606070971);
				result ^= (formatting.GetHashCode() + -1769695051);
				result ^= (lineStyle.GetHashCode() + -1043412275);
				result ^= (fillColor.GetHashCode() + -378161072);
				result ^= (name.GetHashCode() + -605825061);
				// -1707210501 is the bitwise complement of 1707210500, so switching hasDesc
				// between true and false flips every bit of this term.
				result ^= !hasDesc ? 1707210500 : -1707210501;
				// A zero result is replaced by TYPE_HASH, which keeps 0 free as the not-computed
				// marker.
				hash = result != 0?result:TYPE_HASH;
			}
			return hash;
		}
		
		public virtual System.Object MemberwiseClone()
		{
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
