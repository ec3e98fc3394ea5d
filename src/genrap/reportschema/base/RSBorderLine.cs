/*
 * Holds one border line as an immutable value made of a line style, a thickness and a colour. The
 * private constructor is reached through create and the set methods, and each of them rejects null
 * through SchemaException.ensure, so all three fields are non-null in every instance. Changing a
 * field returns a new object and leaves the receiver alone. Equality compares the fields one by
 * one with each type's eq. The hash is built on first request and cached in the instance.
 */
namespace genrap.reportschema.@base
{
	using SchemaException = schema.runtime.err.SchemaException;
	using JavaFlags = com.ms.vjsharp.cor.JavaFlags;
	using JavaInterfaces = com.ms.vjsharp.cor.JavaInterfaces;
	using JavaThrownExceptions = com.ms.vjsharp.cor.JavaThrownExceptions;
	
	[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class RSBorderLine : schema.runtime.datatypes.ImmObject
	{
		/// <summary>
		/// Starting value of the hash mix. It is also the value stored when the mix comes out as
		/// zero.
		/// </summary>
		private const int TYPE_HASH = - 1600033951;
		/// <summary>
		/// Cached hash, where zero means not yet computed. Every constructor call resets it to
		/// zero, so an object returned by a set method computes its own hash.
		/// </summary>
		private int hash;
		
		private RSBorderLine(LineStyle lineStyle, Length thickness, Color color)
		{
			{
				this.hash = 0;
				this.lineStyle = lineStyle;
				this.thickness = thickness;
				this.color = color;
			}
		}
		
		/// <summary>
		/// Public way to build a fully specified border line. A null argument fails ensure before
		/// any object is constructed.
		/// </summary>
		public static RSBorderLine create(LineStyle lineStyle, Length thickness, Color color)
		{
			SchemaException.ensure(lineStyle != null);
			SchemaException.ensure(thickness != null);
			SchemaException.ensure(color != null);
			return new RSBorderLine(lineStyle, thickness, color);
		}

		/// <summary>
		/// No line: style none, no thickness, black (the colour of a cleared border).
		/// </summary>
		public static RSBorderLine createNone()
		{
			// Builds a fresh instance on every call instead of sharing one. Two results still
			// compare equal because equality is by value.
			return create(LineStyle.createNone(), Length.create(0, "pt"), Color.createColor("#000000"));
		}
		
		private readonly LineStyle lineStyle;
		
		private readonly Length thickness;
		
		private readonly Color color;
		
		public virtual LineStyle getLineStyle()
		{
			return this.lineStyle;
		}
		
		public virtual Length getThickness()
		{
			return this.thickness;
		}
		
		public virtual Color getColor()
		{
			return this.color;
		}
		
		/// <summary>
		/// Returns a new border line with only the style replaced. The receiver and its cached hash
		/// stay as they were, and the same holds for the thickness and colour setters below.
		/// </summary>
		public virtual RSBorderLine setLineStyle(LineStyle lineStyle)
		{
			SchemaException.ensure(lineStyle != null);
			return new RSBorderLine(lineStyle, this.thickness, this.color);
		}
		
		public virtual RSBorderLine setThickness(Length thickness)
		{
			SchemaException.ensure(thickness != null);
			return new RSBorderLine(this.lineStyle, thickness, this.color);
		}
		
		public virtual RSBorderLine setColor(Color color)
		{
			SchemaException.ensure(color != null);
			return new RSBorderLine(this.lineStyle, this.thickness, color);
		}
		
		public  override bool Equals(System.Object obj)
		{
			return obj is RSBorderLine && eq((RSBorderLine) obj);
		}
		
		/// <summary>
		/// Identity skips the field checks. Otherwise style, thickness and colour are compared in
		/// that order, and the first mismatch stops the rest.
		/// </summary>
		public virtual bool eq(RSBorderLine obj)
		{
			if (obj == null)
				return false;
			if ((System.Object) this == (System.Object) obj)
				return true;
			return eqLineStyle(this, obj) && eqThickness(this, obj) && eqColor(this, obj);
		}
		
		/// <summary>
		/// Two nulls count as equal and a single null counts as unequal. When both values are
		/// present, LineStyle.eq decides, and the thickness and colour helpers follow the same
		/// pattern.
		/// </summary>
		private static bool eqLineStyle(RSBorderLine o1, RSBorderLine o2)
		{
			LineStyle a = o1.getLineStyle();
			LineStyle b = o2.getLineStyle();
			if (a == null)
			{
				if (b != null)
					return false;
			}
			else if (!(b != null))
				return false;
			else if (!a.eq(b))
				return false;
			return true;
		}
		
		private static bool eqThickness(RSBorderLine o1, RSBorderLine o2)
		{
			Length a = o1.getThickness();
			Length b = o2.getThickness();
			if (a == null)
			{
				if (b != null)
					return false;
			}
			else if (!(b != null))
				return false;
			else if (!a.eq(b))
				return false;
			return true;
		}
		
		private static bool eqColor(RSBorderLine o1, RSBorderLine o2)
		{
			Color a = o1.getColor();
			Color b = o2.getColor();
			if (a == null)
			{
				if (b != null)
					return false;
			}
			else if (!(b != null))
				return false;
			else if (!a.eq(b))
				return false;
			return true;
		}
		
		/// <summary>
		/// Produces text such as {lineStyle=..., thickness=..., color=...} from each field's own
		/// ToString.
		/// </summary>
		public  override System.String ToString()
		{
			System.Text.StringBuilder b = new System.Text.StringBuilder();
			b.Append("{");
			b.Append("lineStyle=");
			b.Append((System.Object) getLineStyle());
			b.Append(", ");
			b.Append("thickness=");
			b.Append((System.Object) getThickness());
			b.Append(", ");
			b.Append("color=");
			b.Append((System.Object) getColor());
			b.Append("}");
			return b.ToString();
		}
		
		/// <summary>
		/// Each field's GetHashCode is called without a null check. This relies on the non-null
		/// fields that create and the set methods guarantee.
		/// </summary>
		public  override int GetHashCode()
		{
			if (hash == 0)
			{
				int h = TYPE_HASH;
				h ^= this.lineStyle.GetHashCode() + - 1043412275;
				h ^= (System.Int32) this.thickness.GetHashCode() + - 243831772;
				h ^= (System.Int32) this.color.GetHashCode() + - 1610449901;
				// A stored zero would look uncomputed and be rebuilt on every call, so TYPE_HASH
				// takes its place. For example, if the three XOR steps cancel to 0, hash becomes
				// TYPE_HASH.
				hash = h != 0?h:TYPE_HASH;
			}
			return hash;
		}

		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		[JavaFlags(4227077)]
		public virtual new System.Object MemberwiseClone()
		{
			// Runs the runtime clone hook before the shallow copy. The copy shares the same field
			// objects and keeps the current cached hash.
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
