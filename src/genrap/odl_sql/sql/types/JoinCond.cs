/*
 * Bundles a FromList with a PredicateList as an immutable join condition. create and the setters
 * require both parts, and every change produces a new JoinCond. Equality runs a null check and a
 * same-reference shortcut, then compares the parts through each list's eq. The hash is derived
 * once from both lists and cached in a field.
 */
namespace genrap.odl_sql.sql.types
{
	using System;
	using schema.runtime.err;
	using schema.runtime.datatypes;
	
	[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class JoinCond : ImmObject
	{
		[com.ms.vjsharp.cor.JavaFlags(4227077)]
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public virtual System.Object MemberwiseClone()
		{
			System.Object result;
			com.ms.vjsharp.lang.ObjectImpl.clone((genrap.odl_sql.sql.types.JoinCond) this);
			result = base.MemberwiseClone();
			return result;
		}
		private const int TYPE_HASH = - 1337606260;
		/// <summary>
		/// Cached hash; 0 means not computed yet, and the constructor resets it for every new
		/// instance.
		/// </summary>
		private int hash;
		private readonly FromList from;
		private readonly PredicateList where;
		
		private JoinCond(FromList from, PredicateList where)
		{
			this.hash = 0;
			this.from = from;
			this.where = where;
		}
		public static JoinCond create(FromList from, PredicateList where)
		{
			SchemaException.ensure(from != null);
			SchemaException.ensure(where != null);
			return new JoinCond(from, where);
		}
		public virtual FromList getFrom()
		{
			return from;
		}
		public virtual PredicateList getWhere()
		{
			return where;
		}
		/// <summary>
		/// Returns a copy that keeps the current where list; the cached hash of the copy starts
		/// over at 0.
		/// </summary>
		public virtual JoinCond setFrom(FromList from)
		{
			SchemaException.ensure(from != null);
			return new JoinCond(from, where);
		}
		public virtual JoinCond setWhere(PredicateList where)
		{
			SchemaException.ensure(where != null);
			return new JoinCond(from, where);
		}
		public override bool Equals(System.Object obj)
		{
			return obj is JoinCond && eq((JoinCond) obj);
		}
		public virtual bool eq(JoinCond obj)
		{
			if (obj == null)
				return false;
			if (System.Object.ReferenceEquals(this, obj))
				return true;
			// Both lists must match; from is compared first, and where is checked only if from
			// matches.
			return eqFrom(this, obj) && eqWhere(this, obj);
		}
		private static bool eqFrom(JoinCond o1, JoinCond o2)
		{
			FromList v1 = o1.getFrom();
			FromList v2 = o2.getFrom();
			return v1 != null?v2 != null && v1.eq(v2):v2 == null;
		}
		private static bool eqWhere(JoinCond o1, JoinCond o2)
		{
			PredicateList v1 = o1.getWhere();
			PredicateList v2 = o2.getWhere();
			return v1 != null?v2 != null && v1.eq(v2):v2 == null;
		}
		public override System.String ToString()
		{
			System.Text.StringBuilder buf = new System.Text.StringBuilder();
			buf.Append("{");
			buf.Append("from=");
			buf.Append(getFrom());
			buf.Append(", ");
			buf.Append("where=");
			buf.Append(getWhere());
			buf.Append("}");
			return buf.ToString();
		}
		public override int GetHashCode()
		{
			if (hash == 0)
			{
				// Each list's hash plus a per-field constant is XORed into TYPE_HASH, and a zero
				// outcome is stored as TYPE_HASH so that 0 keeps meaning uncomputed.
				int hash = TYPE_HASH;
				hash ^= from.GetHashCode() + - 606046982;
				hash ^= where.GetHashCode() + - 1592194665;
				this.hash = hash != 0?hash:TYPE_HASH;
			}
			return hash;
		}
	}
}
