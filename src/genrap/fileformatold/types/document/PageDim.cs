/*
 * Holds a page's width, height and orientation as an immutable value with schema metadata. create
 * and the set methods check for null and return a new instance, so an existing PageDim never
 * changes. Equality compares the three fields with their eq methods, and the hash is computed once
 * and cached. traverser and constructor connect the type to the schema runtime for reading and
 * building instances.
 */
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using genrap.fileformatold.types.@base;
using java.lang;
using schema.runtime.accessors.constructors;
using schema.runtime.accessors.traversers;
using schema.runtime.datatypes;
using schema.runtime.err;
using schema.runtime.types;

namespace genrap.fileformatold.types.document
{
	public partial class PageDim : ImmObject
	{
		public static readonly Schema SCHEMA = new Schema(typeof(PageDim));

		public const string TYPE_NAME = "PageDim";

		/// <summary>
		/// Seed for GetHashCode, and the fallback stored when the mixed hash comes out as zero.
		/// </summary>
		private const int TYPE_HASH = 861078361;

		/// <summary>
		/// Cached hash; 0 means not yet computed.
		/// </summary>
		private int hash;

		private readonly Length width;

		private readonly Length height;

		private readonly RSPageOrient orient;

		/// <summary>
		/// The constructor uses this when orient is skipped, and the traverser compares against it
		/// to report the field as default.
		/// </summary>
		private static readonly RSPageOrient DEFAULT_ORIENT_VALUE = RSPageOrient.createPortrait();

		/// <summary>
		/// Does no null checks. Callers in this class check the argument they change, and the other
		/// fields come from an instance that already passed them.
		/// </summary>
		private PageDim(Length width, Length height, RSPageOrient orient)
		{
			hash = 0;
			this.width = width;
			this.height = height;
			this.orient = orient;
		}

		public static PageDim create(Length width, Length height, RSPageOrient orient)
		{
			SchemaException.ensure(width != null);
			SchemaException.ensure(height != null);
			SchemaException.ensure(orient != null);
			return new PageDim(width, height, orient);
		}

		public virtual Length getWidth()
		{
			return width;
		}

		public virtual Length getHeight()
		{
			return height;
		}

		public virtual RSPageOrient getOrient()
		{
			return orient;
		}

		public virtual PageDim setWidth(Length width)
		{
			SchemaException.ensure(width != null);
			return new PageDim(width, height, orient);
		}

		public virtual PageDim setHeight(Length height)
		{
			SchemaException.ensure(height != null);
			return new PageDim(width, height, orient);
		}

		public virtual PageDim setOrient(RSPageOrient orient)
		{
			SchemaException.ensure(orient != null);
			return new PageDim(width, height, orient);
		}

		public override bool Equals(object obj)
		{
			return obj is PageDim && eq((PageDim)obj);
		}

		/// <summary>
		/// The same instance is equal at once. Otherwise all three fields must match by their own
		/// eq, and each helper treats two nulls as equal and one null as unequal.
		/// </summary>
		public virtual bool eq(PageDim obj)
		{
			if (obj == null)
			{
				return false;
			}
			if (this == obj)
			{
				return true;
			}
			return eqWidth(this, obj) && eqHeight(this, obj) && eqOrient(this, obj);
		}

		private static bool eqWidth(PageDim o1, PageDim o2)
		{
			Length v1 = o1.getWidth();
			Length v2 = o2.getWidth();
			if (v1 == null)
			{
				return v2 == null;
			}
			return v2 != null && v1.eq(v2);
		}

		private static bool eqHeight(PageDim o1, PageDim o2)
		{
			Length v1 = o1.getHeight();
			Length v2 = o2.getHeight();
			if (v1 == null)
			{
				return v2 == null;
			}
			return v2 != null && v1.eq(v2);
		}

		private static bool eqOrient(PageDim o1, PageDim o2)
		{
			RSPageOrient v1 = o1.getOrient();
			RSPageOrient v2 = o2.getOrient();
			if (v1 == null)
			{
				return v2 == null;
			}
			return v2 != null && v1.eq(v2);
		}

		public override string ToString()
		{
			StringBuffer buf = new StringBuffer();
			buf.append("{");
			buf.append("width=");
			buf.append(getWidth());
			buf.append(", ");
			buf.append("height=");
			buf.append(getHeight());
			buf.append(", ");
			buf.append("orient=");
			buf.append(getOrient());
			buf.append("}");
			return buf.ToString();
		}

		public override int GetHashCode()
		{
			// Each field's hash is offset by its own constant and XORed into TYPE_HASH. A zero
			// result is replaced by TYPE_HASH, because 0 in hash means not yet computed and would
			// force a recount on every call.
			if (hash == 0)
			{
				int hc = TYPE_HASH;
				hc ^= width.GetHashCode() + -1592165770;
				hc ^= height.GetHashCode() + 1749473911;
				hc ^= orient.GetHashCode() + 1961882005;
				hash = ((hc != 0) ? hc : TYPE_HASH);
			}
			return hash;
		}

		public virtual SchemaTraverser traverser()
		{
			return new SchemaTraverser(new StructTraverserImpl(this));
		}

		public static Constr constructor()
		{
			return new Constr();
		}

		public virtual object MemberwiseClone()
		{
			ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
