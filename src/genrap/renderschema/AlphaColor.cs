/*
 * Holds an immutable pair of a color string and an integer alpha. The setters return new instances
 * instead of changing this one. Equality compares both fields by value, and the hash is computed
 * once and cached in the only mutable field.
 */
using System;
using OC = com.ms.vjsharp.cor;
using VJ = com.ms.vjsharp;
namespace genrap.renderschema
{
	[OC.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class AlphaColor : schema.runtime.datatypes.ImmObject
	{
		private const int TYPE_HASH = 754619589;

		/// <summary>
		/// Zero means the hash has not been computed yet. GetHashCode never stores zero, so the
		/// cache is filled on the first call only.
		/// </summary>
		private int hash;
		private readonly String color;
		private readonly int alpha;

		private AlphaColor(String color, int alpha)
		{
			this.hash = 0;
			this.color = color;
			this.alpha = alpha;
		}

		/// <summary>
		/// Rejects a null color. The alpha is taken as given, with no range check.
		/// </summary>
		public static AlphaColor create(String color, int alpha)
		{
			schema.runtime.err.SchemaException.ensure(color != null);
			schema.runtime.err.SchemaException.ensure(true);
			return new AlphaColor(color, alpha);
		}

		public virtual String getColor() { return this.color; }
		public virtual int getAlpha() { return this.alpha; }

		public virtual AlphaColor setColor(String color)
		{
			schema.runtime.err.SchemaException.ensure(color != null);
			return new AlphaColor(color, this.alpha);
		}

		public virtual AlphaColor setAlpha(int alpha)
		{
			schema.runtime.err.SchemaException.ensure(true);
			return new AlphaColor(this.color, alpha);
		}

		public override bool Equals(Object obj)
		{
			return (obj is AlphaColor) && (this.eq((AlphaColor)obj));
		}

		public virtual bool eq(AlphaColor obj)
		{
			if (obj == null) { return false; }
			// Returns early when both references are the same object, which skips the field
			// comparisons.
			if ((Object)this == (Object)obj) { return true; }

			return eqColor(this, obj) &&
					eqAlpha(this, obj);
		}

		private static bool eqColor(AlphaColor o1, AlphaColor o2)
		{
			String c1 = o1.getColor();
			String c2 = o2.getColor();

			if (c1 == null) { return (c2 == null); }
			// String.Equals here is ordinal and case-sensitive, so "Red" and "red" are not equal.
			return (c2 != null) && (c1.Equals(c2));
		}

		private static bool eqAlpha(AlphaColor o1, AlphaColor o2)
		{
			int c1 = o1.getAlpha();
			int c2 = o2.getAlpha();

			return (c1 == c2);
		}

		public override String ToString()
		{
			java.lang.StringBuffer str = new java.lang.StringBuffer();
			str.append("{");
			str.append("color=");
			str.append(this.getColor());
			str.append(", ");
			str.append("alpha=");
			str.append(this.getAlpha());
			str.append("}");
			return str.ToString();
		}

		public override int GetHashCode()
		{
			if (this.hash == 0) {
			int h = TYPE_HASH;
			// + binds tighter than ^, so each field's hash is offset by its constant before it is
			// XORed into h.
			h = h ^ VJ.lang.StringImpl.hashCode(this.color) + -1610449901;
			h = h ^ this.alpha + -1612382706;

			// A zero result is replaced by TYPE_HASH so that the zero sentinel keeps meaning the
			// hash has not been computed.
			this.hash = (h == 0) ? TYPE_HASH : h;
			}
			return this.hash;
		}

		[OC.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		[OC.JavaFlags(4227077)]
		public virtual Object MemberwiseClone()
		{
			VJ.lang.ObjectImpl.clone(this);

			return base.MemberwiseClone();
		}
	}
}
