/*
 * Pairs a ForExpr with a SortOrder as one immutable value. Instances are made only through create,
 * and setIter and setSortOrder each return a new instance with one part swapped. Both parts pass
 * through SchemaException.ensure before the private constructor runs. Equality checks the ForExpr
 * first and then the SortOrder, each through its own eq. The hash code is mixed from both parts
 * once and cached.
 */
using System;
using schema.runtime.datatypes;
using schema.runtime.err;
using com.ms.vjsharp.lang;
using genrap.odl.intf.types.expr;
using java.lang;
namespace genrap.odl.intf.types.query
{
	[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class OrderedForExpr : schema.runtime.datatypes.ImmObject
	{
		/// <summary>
		/// Seed for the hash mix, and the value stored when the mix comes out as zero.
		/// </summary>
		private static readonly int TYPE_HASH = -1076316847;
		/// <summary>
		/// Cached hash code; zero means not yet computed.
		/// </summary>
		private int hash;
		private readonly genrap.odl.intf.types.expr.ForExpr iter;
		private readonly genrap.odl.intf.types.query.SortOrder sortOrder;
		private OrderedForExpr(genrap.odl.intf.types.expr.ForExpr iter, genrap.odl.intf.types.query.SortOrder sortOrder) : base()
		{
			this.hash = 0;
			this.iter = iter;
			this.sortOrder = sortOrder;
		}
		public static genrap.odl.intf.types.query.OrderedForExpr create(genrap.odl.intf.types.expr.ForExpr iter, genrap.odl.intf.types.query.SortOrder sortOrder)
		{
			// Both parts are required, because GetHashCode calls GetHashCode on each without a
			// null test.
			schema.runtime.err.SchemaException.ensure((iter) != null);
			schema.runtime.err.SchemaException.ensure((sortOrder) != null);
			return new genrap.odl.intf.types.query.OrderedForExpr(iter, sortOrder);
		}
		public virtual genrap.odl.intf.types.expr.ForExpr getIter()
		{
			return iter;
		}
		public virtual genrap.odl.intf.types.query.SortOrder getSortOrder()
		{
			return sortOrder;
		}
		public virtual genrap.odl.intf.types.query.OrderedForExpr setIter(genrap.odl.intf.types.expr.ForExpr iter)
		{
			schema.runtime.err.SchemaException.ensure((iter) != null);
			// Keeps the current sortOrder and replaces only iter; the receiver is unchanged.
			return new genrap.odl.intf.types.query.OrderedForExpr(iter, sortOrder);
		}
		public virtual genrap.odl.intf.types.query.OrderedForExpr setSortOrder(genrap.odl.intf.types.query.SortOrder sortOrder)
		{
			schema.runtime.err.SchemaException.ensure((sortOrder) != null);
			return new genrap.odl.intf.types.query.OrderedForExpr(iter, sortOrder);
		}
		public override bool Equals(System.Object obj)
		{
			// The type test turns away null and other types before eq runs.
			return ((obj is genrap.odl.intf.types.query.OrderedForExpr) && eq((genrap.odl.intf.types.query.OrderedForExpr)obj));
		}
		public virtual bool eq(genrap.odl.intf.types.query.OrderedForExpr obj)
		{
			if ((object)obj == null)
			{
				return false;
			}
			if ((object)this == (object)obj)
			{
				return true;
			}
			// The && stops at the first mismatch, so sortOrder is compared only when the iterators
			// are equal.
			return (((eqIter(this, obj)) && (eqSortOrder(this, obj))));
		}
		private static bool eqIter(genrap.odl.intf.types.query.OrderedForExpr o1, genrap.odl.intf.types.query.OrderedForExpr o2)
		{
			genrap.odl.intf.types.expr.ForExpr v1 = o1.getIter();
			genrap.odl.intf.types.expr.ForExpr v2 = o2.getIter();
			// Two nulls count as equal and a null against a non-null as unequal; otherwise
			// ForExpr's eq decides.
			if ((object)v1 == null)
			{
				if ((object)v2 != null)
				{
					return false;
				}
			}
			else if ((object)v2 == null || !v1.eq(v2))
			{
				return false;
			}
			return true;
		}
		private static bool eqSortOrder(genrap.odl.intf.types.query.OrderedForExpr o1, genrap.odl.intf.types.query.OrderedForExpr o2)
		{
			genrap.odl.intf.types.query.SortOrder v1 = o1.getSortOrder();
			genrap.odl.intf.types.query.SortOrder v2 = o2.getSortOrder();
			// Same null rule, with SortOrder's eq deciding when both values are present.
			if ((object)v1 == null)
			{
				if ((object)v2 != null)
				{
					return false;
				}
			}
			else if ((object)v2 == null || !v1.eq(v2))
			{
				return false;
			}
			return true;
		}
		public override System.String ToString()
		{
			// Produces {iter=..., sortOrder=...} from each part's own string form.
			System.Text.StringBuilder buf = new System.Text.StringBuilder();
			buf.Append("{");
			buf.Append("iter=");
			buf.Append((this.getIter()));
			buf.Append(", ");
			buf.Append("sortOrder=");
			buf.Append((this.getSortOrder()));
			buf.Append("}");
			return buf.ToString();
		}
		public override int GetHashCode()
		{
			if (this.hash == 0)
			{
				int hash_l = TYPE_HASH;
				// Each step XORs the running value with (field hash + constant), since + binds
				// tighter than ^; unchecked lets the sums wrap.
				hash_l = unchecked(hash_l ^ iter.GetHashCode() + -605955992);
				hash_l = unchecked(hash_l ^ sortOrder.GetHashCode() + 736946432);
				// Zero is replaced by TYPE_HASH, so the cache field's zero always means not
				// computed.
				this.hash = ((hash_l) != 0) ? hash_l : TYPE_HASH;
			}
			return this.hash;
		}
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		[com.ms.vjsharp.cor.JavaFlags(4227077)]
		public virtual System.Object MemberwiseClone()
		{
			// Calls the runtime clone hook, then returns the base class's shallow copy.
			// CloneNotSupportedException is declared by the attribute above.
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
