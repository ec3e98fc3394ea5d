/*
 * Pairs a string key with an OrderedForExpr and an RSQueryNode in an immutable value object.
 * create and the setKey, setExpr and setNode methods require non-null arguments through
 * SchemaException.ensure. Each of them returns a fresh instance, so a QueryIter never changes
 * after it is built. Equals and GetHashCode are structural over all three parts, and the hash is
 * cached after the first call.
 */
using System;

namespace genrap.odl.intf.types.query
{
	public class QueryIter : schema.runtime.datatypes.ImmObject
	{
		private const int TYPE_HASH = 196772832;
		/// <summary>
		/// Lazily filled hash cache; zero marks it as not yet computed.
		/// </summary>
		private int hash;

		/// <summary>
		/// The key is compared by text value, so two iterators whose keys are different string
		/// objects with equal characters are equal.
		/// </summary>
		private readonly System.String key;
		private readonly odl.intf.types.query.OrderedForExpr expr;
		private readonly odl.intf.types.query.RSQueryNode node;
		
		private QueryIter(System.String key, odl.intf.types.query.OrderedForExpr expr, odl.intf.types.query.RSQueryNode node)
		{
			this.hash = 0;
			this.key = key;
			this.expr = expr;
			this.node = node;
		}

		public static odl.intf.types.query.QueryIter create(System.String key, odl.intf.types.query.OrderedForExpr expr, odl.intf.types.query.RSQueryNode node)
		{
			schema.runtime.err.SchemaException.ensure(key != null);
			schema.runtime.err.SchemaException.ensure(expr != null);
			schema.runtime.err.SchemaException.ensure(node != null);
			return new odl.intf.types.query.QueryIter(key, expr, node);
		}
		
		public virtual System.String getKey()
		{
			return this.key;
		}
		public virtual odl.intf.types.query.OrderedForExpr getExpr()
		{
			return this.expr;
		}
		public virtual odl.intf.types.query.RSQueryNode getNode()
		{
			return this.node;
		}

		/// <summary>
		/// Returns a new instance with the replaced key while expr and node are carried over; the
		/// new object starts with an uncomputed hash.
		/// </summary>
		public virtual odl.intf.types.query.QueryIter setKey(System.String key)
		{
			schema.runtime.err.SchemaException.ensure(key != null);
			return new odl.intf.types.query.QueryIter(key, this.expr, this.node);
		}
		public virtual odl.intf.types.query.QueryIter setExpr(odl.intf.types.query.OrderedForExpr expr)
		{
			schema.runtime.err.SchemaException.ensure(expr != null);
			return new odl.intf.types.query.QueryIter(this.key, expr, this.node);
		}
		public virtual odl.intf.types.query.QueryIter setNode(odl.intf.types.query.RSQueryNode node)
		{
			schema.runtime.err.SchemaException.ensure(node != null);
			return new odl.intf.types.query.QueryIter(this.key, this.expr, node);
		}
		
		public override System.Boolean Equals(System.Object obj)
		{
			return ((obj is odl.intf.types.query.QueryIter) && eq((odl.intf.types.query.QueryIter) obj));
		}
		public virtual System.Boolean eq(odl.intf.types.query.QueryIter obj)
		{
			if (obj == null) return false;
			// A reference match short-circuits the check; otherwise key, expr and node must all
			// match, compared in that order and stopping at the first difference.
			if (this == obj) return true;
			return ( eqKey(this, obj)
				&& eqExpr(this, obj)
				&& eqNode(this, obj) );
		}
		private static System.Boolean eqKey(odl.intf.types.query.QueryIter o1, odl.intf.types.query.QueryIter o2)
		{
			System.String v1 = o1.getKey();
			System.String v2 = o2.getKey();
			// Ordinal value comparison through String.Equals, written so that only two nulls count
			// as a match when either side is null.
			return ((v1 == null) ? (v2 == null) : (v2 != null && v1.Equals(v2)));
		}
		private static System.Boolean eqExpr(odl.intf.types.query.QueryIter o1, odl.intf.types.query.QueryIter o2)
		{
			odl.intf.types.query.OrderedForExpr v1 = o1.getExpr();
			odl.intf.types.query.OrderedForExpr v2 = o2.getExpr();
			return ((v1 == null) ? (v2 == null) : (v2 != null && v1.eq(v2)));
		}
		private static System.Boolean eqNode(odl.intf.types.query.QueryIter o1, odl.intf.types.query.QueryIter o2)
		{
			odl.intf.types.query.RSQueryNode v1 = o1.getNode();
			odl.intf.types.query.RSQueryNode v2 = o2.getNode();
			return ((v1 == null) ? (v2 == null) : (v2 != null && v1.eq(v2)));
		}

		public override System.String ToString()
		{
			System.Text.StringBuilder buf = new System.Text.StringBuilder();
			
			// Produces {key=..., expr=..., node=...} from each part's own ToString.
			buf.Append("{");
			buf.Append("key=");
			buf.Append(this.getKey());
			buf.Append(", ");
			buf.Append("expr=");
			buf.Append(this.getExpr());
			buf.Append(", ");
			buf.Append("node=");
			buf.Append(this.getNode());
			buf.Append("}");
			return buf.ToString();
		}
		
		public override System.Int32 GetHashCode()
		{
			// Computed once: TYPE_HASH XOR each part's hash plus its own offset constant. The
			// key's hash comes from the J# StringImpl.hashCode helper, a function of the text, so
			// keys that eqKey treats as equal also hash equally.
			if (this.hash == 0)
			{
				int h = TYPE_HASH;
				h ^= (com.ms.vjsharp.lang.StringImpl.hashCode(this.key) + 1227380495);
				h ^= (this.expr.GetHashCode() + -606070971);
				h ^= (this.node.GetHashCode() + -605811886);
				// Zero is reserved as the not-yet-computed marker, so a computed zero is swapped
				// for TYPE_HASH to keep the cache effective.
				this.hash = (h != 0 ) ? h : TYPE_HASH;
			}
			return this.hash;
		}
		
		public virtual Object MemberwiseClone()
		{
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
