/*
 * Describes a border line as an immutable record of a line style, a thickness and a color. create
 * and the set methods require a non-null style and color but accept any thickness. Each set method
 * returns a new record rather than changing this one. Equality compares all three fields in turn
 * and hands style and color to their own eq methods, and the hash is built once from the same
 * three fields and cached.
 */
using System;

namespace genrap.convertschema
{
	/// <summary> Linia obramowania tekstu </summary>
	public class ConvertBorderLine : schema.runtime.datatypes.ImmObject
	{
		// rekord z 3 wartościami
		private const int TYPE_HASH = - 2059823053;
		/// <summary>
		/// Cached hash, where 0 marks it as not yet computed. The computed value is never stored as
		/// 0.
		/// </summary>
		private int hash;
		
		private readonly ConvertBorderLineStyle lineStyle;
		private readonly double thickness;
		private readonly ConvertColor color;
		
		private ConvertBorderLine(ConvertBorderLineStyle lineStyle, double thickness, ConvertColor color)
		{
			this.hash = 0;
			this.lineStyle = lineStyle;
			this.thickness = thickness;
			this.color = color;
		}
		
		/// <summary> tworzy wartość ConvertBorderLine </summary>
		public static ConvertBorderLine create(ConvertBorderLineStyle lineStyle, double thickness, ConvertColor color)
		{
			schema.runtime.err.SchemaException.ensure(!(lineStyle == null));
			// Thickness is a value type, so this check always passes, and negative, zero and NaN
			// thickness are all accepted.
			schema.runtime.err.SchemaException.ensure(true);
			schema.runtime.err.SchemaException.ensure(!(color == null));
			return new ConvertBorderLine(lineStyle, thickness, color);
		}
		
		/// <summary> z wartości ConvertBorderLine: pobiera lineStyle </summary>
		public virtual ConvertBorderLineStyle getLineStyle()
		{
			return lineStyle;
		}
		
		/// <summary> z wartości ConvertBorderLine: pobiera thickness </summary>
		public virtual double getThickness()
		{
			return thickness;
		}
		
		/// <summary> z wartości ConvertBorderLine: pobiera color </summary>
		public virtual ConvertColor getColor()
		{
			return color;
		}
		
		
		/// <summary> tworzy kopię obiektu z nową wartością lineStyle </summary>
		public virtual ConvertBorderLine setLineStyle(ConvertBorderLineStyle lineStyle)
		{
			schema.runtime.err.SchemaException.ensure(!(lineStyle == null));
			return new ConvertBorderLine(lineStyle, thickness, color);
		}
		
		/// <summary> tworzy kopię obiektu z nową wartością thickness </summary>
		public virtual ConvertBorderLine setThickness(double thickness)
		{
			schema.runtime.err.SchemaException.ensure(true);
			return new ConvertBorderLine(lineStyle, thickness, color);
		}
		
		/// <summary> tworzy kopię obiektu z nową wartością color </summary>
		public virtual ConvertBorderLine setColor(ConvertColor color)
		{
			schema.runtime.err.SchemaException.ensure(!(color == null));
			return new ConvertBorderLine(lineStyle, thickness, color);
		}

		public override bool Equals(System.Object obj)
		{
			return (obj is ConvertBorderLine && eq((ConvertBorderLine) obj));
		}
		
		
		
		/// <summary>
		/// Reference equality is checked first, so an instance always equals itself even when its
		/// thickness is NaN, which eqThickness alone would reject.
		/// </summary>
		public virtual bool eq(ConvertBorderLine obj)
		{
			if (obj == null)
			{
				return false;
			}
			else if (this == obj)
			{
				return true;
			}
			
			return (eqLineStyle(this, obj) && eqThickness(this, obj) && eqColor(this, obj));
		}
		
		private static bool eqLineStyle(ConvertBorderLine o1, ConvertBorderLine o2)
		{
			ConvertBorderLineStyle e1 = o1.getLineStyle();
			ConvertBorderLineStyle e2 = o2.getLineStyle();
			
			if (e1 == null)
			{
				return e2 == null;
			}
			else
			{
				return !(e2 == null) && e1.eq(e2);
			}
		}
		private static bool eqThickness(ConvertBorderLine o1, ConvertBorderLine o2)
		{
			double e1 = o1.getThickness();
			double e2 = o2.getThickness();
			
			// This is an exact double comparison with no tolerance: 1.0 and 1.0000001 differ, and
			// NaN never equals NaN.
			return e1 == e2;
		}
		private static bool eqColor(ConvertBorderLine o1, ConvertBorderLine o2)
		{
			ConvertColor e1 = o1.getColor();
			ConvertColor e2 = o2.getColor();
			
			if (e1 == null)
			{
				return e2 == null;
			}
			else
			{
				return !(e2 == null) && e1.eq(e2);
			}
		}

		public override System.String ToString()
		{
			System.Text.StringBuilder res = new System.Text.StringBuilder();
			res.Append("{");
			res.Append("lineStyle=");
			res.Append(getLineStyle());
			res.Append(", ");
			res.Append("thickness=");
			res.Append(java.lang.Double.toString(getThickness()));
			res.Append(", ");
			res.Append("color=");
			res.Append(getColor());
			res.Append("}");
			return res.ToString();
		}
		
		public override int GetHashCode()
		{
			if (hash == 0)
			{
				int res = TYPE_HASH;

						// lineStyle and color are dereferenced with no null check, which relies on
						// create and the set methods having rejected null for both.
						res ^= lineStyle.GetHashCode() + - 1043412275;
						// Thickness is folded in twice, once as it is and once scaled by
						// -2147483648.0. Each is converted to int and the two are XORed together
						// before the offset is added.
						res ^= (com.ms.vjsharp.util.Utilities.doubleToInt(thickness) ^ com.ms.vjsharp.util.Utilities.doubleToInt(thickness * - 2147483648.0)) + - 243831772;
						res ^= color.GetHashCode() + - 1610449901;
				
				// A zero result is replaced by TYPE_HASH so that 0 keeps meaning "not yet
				// computed".
				hash = (res != 0)?res:TYPE_HASH;
			}
			return hash;
		}


		public new virtual System.Object MemberwiseClone()
		{
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
