/*
 * Pairs an optional VariantText with an optional TransformText as one immutable value. Both parts
 * may be null, and create performs no checks. The two set methods return a new instance with one
 * part replaced. Equality compares the parts through their eq methods, with null matching only
 * null. The hash is computed on first request and cached.
 */
using java.lang;
using schema.runtime.datatypes;
using schema.runtime.err;

namespace genrap.geom.clipboard.html.importHtml.to_simplifiedhtml.types
{
	using ImmObject = schema.runtime.datatypes.ImmObject;

	/// <summary>
	/// Data type class for handling TextTransform basic types.
	/// </summary>
	public class TextTransform : ImmObject
	{
		/// <summary>
		/// Hash cache, where 0 means not computed. GetHashCode never stores 0 here.
		/// </summary>
		private int hash;
		private const int TYPE_HASH = unchecked((int) 2126510239);
		// nullable
		private readonly VariantText variantText;
		// nullable
		private readonly TransformText transformText;

		private TextTransform(VariantText variantText, TransformText transformText)
		{
			hash = 0;
			this.variantText = variantText;
			this.transformText = transformText;
		}

		/// <summary>
		/// Accepts all four null/non-null combinations, so an instance with neither part set is
		/// allowed and equals any other such instance.
		/// </summary>
		public static TextTransform create(VariantText variantTextOrNull, TransformText transformTextOrNull)
		{
			return new TextTransform(variantTextOrNull, transformTextOrNull);
		}

		public virtual VariantText tryGetVariantText()
		{
			return variantText;
		}

		public virtual TransformText tryGetTransformText()
		{
			return transformText;
		}

		public virtual TextTransform setVariantText(VariantText variantTextOrNull)
		{
			return new TextTransform(variantTextOrNull, this.transformText);
		}

		public virtual TextTransform setTransformText(TransformText transformTextOrNull)
		{
			return new TextTransform(this.variantText, transformTextOrNull);
		}

		public override bool Equals(object obj)
		{
			return ((obj is TextTransform) && eq((TextTransform) obj));
		}

		public virtual bool eq(TextTransform obj)
		{
			if (obj == null)
			{
				return false;
			}
			else if (this == obj)
			{
				return true;
			}
			return (eqVariantText(this, obj) && eqTransformText(this, obj));
		}

		/// <summary>
		/// Null equals only null. Otherwise the two VariantText values must agree through eq, which
		/// compares only their variant numbers.
		/// </summary>
		private static bool eqVariantText(TextTransform o1, TextTransform o2)
		{
			bool rs19;
			VariantText b1 = o1.tryGetVariantText();
			VariantText b2 = o2.tryGetVariantText();
			bool rs17 = (b1 == null);
			if (rs17)
			{
				rs19 = (b2 == null);
			}
			else
			{
				bool rs20 = ((b2 != null) && b1.eq(b2));
				rs19 = rs20;
			}
			return (rs19);
		}

		/// <summary>
		/// Same rule for TransformText, whose eq also compares only the variant number.
		/// </summary>
		private static bool eqTransformText(TextTransform o1, TextTransform o2)
		{
			bool rs23;
			TransformText b1 = o1.tryGetTransformText();
			TransformText b2 = o2.tryGetTransformText();
			bool rs21 = (b1 == null);
			if (rs21)
			{
				rs23 = (b2 == null);
			}
			else
			{
				bool rs24 = ((b2 != null) && b1.eq(b2));
				rs23 = rs24;
			}
			return (rs23);
		}

		public override string ToString()
		{
			StringBuffer sb = new StringBuffer();
			sb.append("{");
			sb.append("variantText=");
			sb.append(this.tryGetVariantText());
			sb.append(", ");
			sb.append("transformText=");
			sb.append(this.tryGetTransformText());
			sb.append("}");
			return sb.ToString();
		}

		public override int GetHashCode()
		{
			if (hash == 0)
			{
				int h = TYPE_HASH;
				// A null part contributes only its constant, so with both parts null, h is
				// TYPE_HASH XOR -2104883198 XOR -385471639.
				h ^= ((variantText == null) ? -2104883198 : variantText.GetHashCode() + -2104883198);
				h ^= ((transformText == null) ? -385471639 : transformText.GetHashCode() + -385471639);
				// A computed 0 is stored as TYPE_HASH, because 0 marks an empty cache.
				hash = ((h == 0) ? TYPE_HASH : h);
			}
			return hash;
		}

		/// <summary>
		/// Calls ObjectImpl.clone first, then returns the base shallow copy, which shares both
		/// parts and the cached hash.
		/// </summary>
		public new virtual object MemberwiseClone() //throws CloneNotSupportedException
		{
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
