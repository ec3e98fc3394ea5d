/*
 * Immutable value pairing a page-format kind with a Dim size. Instances come only from create,
 * which rejects null for either part. setKind and setSize never change the instance; they return a
 * new one that keeps the other field. Equality compares both parts by their own eq, and the hash
 * is computed on first request and then cached in the one mutable field.
 */
namespace genrap.ui.appLogic.mgrs.types
{
	using schema.runtime.datatypes;


	public class FixedPageFormat : ImmObject
	{

		private const int TYPE_HASH = -488465958;


		/// <summary>
		/// Cached hash, where 0 means not yet computed; this is why GetHashCode never stores 0.
		/// </summary>
		private int hash;

		private readonly FixedPageFormatKind kind;

		private readonly Dim size;


		private FixedPageFormat(FixedPageFormatKind kind, Dim size)
		{
			this.hash = 0;
			this.kind = kind;
			this.size = size;
		}
		public static FixedPageFormat create(FixedPageFormatKind kind, Dim size)
		{
			schema.runtime.err.SchemaException.ensure(kind != null);
			schema.runtime.err.SchemaException.ensure(size != null);
			return new FixedPageFormat(kind, size);
		}

		public virtual FixedPageFormatKind getKind()
		{
			return this.kind;
		}

		public virtual Dim getSize()
		{
			return this.size;
		}


		public virtual FixedPageFormat setKind(FixedPageFormatKind kind)
		{
			schema.runtime.err.SchemaException.ensure(kind != null);
			return new FixedPageFormat(kind, this.size);
		}

		public virtual FixedPageFormat setSize(Dim size)
		{
			schema.runtime.err.SchemaException.ensure(size != null);
			return new FixedPageFormat(this.kind, size);
		}


		public override bool Equals(object obj)
		{
			return obj is FixedPageFormat && this.eq((FixedPageFormat)obj);
		}

		public virtual bool eq(FixedPageFormat obj)
		{
			if (obj == null)
			{
				return false;
			}
			else if (this == obj)
			{
				return true;
			}
			else
			{
				// Identity is already handled above; otherwise both kind and size must match, and
				// kind is compared first.
				return FixedPageFormat.eqKind(this, obj) && FixedPageFormat.eqSize(this, obj);
			}
		}

		private static bool eqKind(FixedPageFormat o1, FixedPageFormat o2)
		{
			FixedPageFormatKind v1 = o1.getKind();
			FixedPageFormatKind v2 = o2.getKind();
			if (v1 == null)
			{
				return v2 == null;
			}
			else
			{
				return v2 != null && v1.eq(v2);
			}
		}

		private static bool eqSize(FixedPageFormat o1, FixedPageFormat o2)
		{
			Dim v1 = o1.getSize();
			Dim v2 = o2.getSize();
			if (v1 == null)
			{
				return v2 == null;
			}
			else
			{
				return v2 != null && v1.eq(v2);
			}
		}


		public override string ToString()
		{
			System.Text.StringBuilder b = new System.Text.StringBuilder();
			b.Append("{");
			b.Append("kind=");
			b.Append(this.getKind());
			b.Append(", ");
			b.Append("size=");
			b.Append(this.getSize());
			b.Append("}");
			return b.ToString();
		}


		public override int GetHashCode()
		{
			if (this.hash == 0)
			{
				int x = TYPE_HASH;
				// Each part's hash is offset by its own constant before the XOR, so the two fields
				// do not contribute symmetrically.
				x = x ^ (this.kind.GetHashCode() + -605906716);
				x = x ^ (this.size.GetHashCode() + -605668015);
				// A combined value of 0 would read as not computed and would be recomputed on
				// every call, so TYPE_HASH is stored instead.
				this.hash = x != 0 ? x : TYPE_HASH;
			}
			return this.hash;
		}

	}

}
