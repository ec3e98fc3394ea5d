/*
 * Describes a background as a single solid-fill Color in an unchangeable object. create and
 * setSolidFill both refuse a null color, and setSolidFill returns a new instance instead of
 * changing this one. Equality compares fills through Color.eq, and the hash is computed once from
 * the fill and cached.
 */
namespace genrap.convertschema.rtf
{
	using System;
	using System.Text;
	using genrap.reportschema.@base;
	using schema.runtime.err;
	using schema.runtime.datatypes;

	/// <summary> ***
	/// Genrap Report Schema 
	/// </summary>
	/// <seealso cref="genrap.convertschema.rtf.RTFStyle">
	/// </seealso>
	public class BackgroundStyle : ImmObject
	{

		private const int TYPE_HASH = 305044739;
		private int hash;

		// fields
		private readonly Color solidFill;

		private BackgroundStyle(Color solidFill)
		{
			hash = 0;
			this.solidFill = solidFill;
		}

		public static BackgroundStyle create(Color solidFill)
		{
			SchemaException.ensure(solidFill != null);
			return new BackgroundStyle(solidFill);
		}

		public virtual Color getSolidFill()
		{
			return solidFill;
		}

		public virtual BackgroundStyle setSolidFill(Color solidFill)
		{
			SchemaException.ensure(solidFill != null);
			return new BackgroundStyle(solidFill);
		}

		override public bool Equals(System.Object obj)
		{
			return (obj is BackgroundStyle) && eq((BackgroundStyle) obj);
		}

		public virtual bool eq(BackgroundStyle obj)
		{
			if (obj == null)
			{
				return false;
			}
			if (this == obj)
			{
				return true;
			}
			// Identity and null are settled first, so only two distinct objects reach the fill
			// comparison.
			return BackgroundStyle.eqSolidFill(this, obj);
		}

		private static bool eqSolidFill(BackgroundStyle o1, BackgroundStyle o2)
		{
			Color f1 = o1.getSolidFill();
			Color f2 = o2.getSolidFill();
			return f1 == null?f2 == null:(f2 != null && f1.eq(f2));
		}

		public override System.String ToString()
		{
			System.Text.StringBuilder buf = new System.Text.StringBuilder();
			buf.Append("{");
			buf.Append("solidFill=");
			buf.Append(getSolidFill());
			buf.Append("}");
			return buf.ToString();
		}

		override public int GetHashCode()
		{
			if (hash == 0)
			{
				int result = TYPE_HASH;
				// The fill hash gets an offset before the XOR with TYPE_HASH. The fill cannot be
				// null here because create refuses null.
				result ^= solidFill.GetHashCode() + - 589940866;
				// A zero result would look uncomputed, so TYPE_HASH is cached instead.
				hash = result != 0?result:TYPE_HASH;
			}
			return hash;
		}

		virtual public System.Object MemberwiseClone()
		{
			return base.MemberwiseClone();
		}
	}
}
