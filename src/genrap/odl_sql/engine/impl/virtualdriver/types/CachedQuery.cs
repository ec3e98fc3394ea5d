/*
 * Pairs a query text with the SqlRowsetWithInfo it produced, as an immutable value. create and
 * both set methods reject null, so both fields are always non-null and GetHashCode uses them
 * without checks. CachedQueries keys its entries by getQuery, so setQuery gives an entry that
 * would be stored under a different key there.
 */
using System;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using schema.runtime.datatypes;
using schema.runtime.err;
namespace genrap.odl_sql.engine.impl.virtualdriver.types
{
	[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class CachedQuery : ImmObject
	{
		private const int TYPE_HASH = - 1614416730;
		private int hash = 0;
		private readonly System.String query_Renamed;
		private readonly SqlRowsetWithInfo res_Renamed;
		private CachedQuery(System.String query_Renamed, SqlRowsetWithInfo res_Renamed)
		{
			this.query_Renamed = query_Renamed;
			this.res_Renamed = res_Renamed;
		}
		public static CachedQuery create(System.String query, SqlRowsetWithInfo res)
		{
			SchemaException.ensure(query != null);
			SchemaException.ensure(res != null);
			// Both arguments are checked first, so no instance ever holds a null field.
			return new CachedQuery(query, res);
		}
		public virtual System.String getQuery()
		{
			return query_Renamed;
		}
		public virtual SqlRowsetWithInfo getRes()
		{
			return res_Renamed;
		}
		public virtual CachedQuery setQuery(System.String query)
		{
			SchemaException.ensure(query != null);
			// Returns a new instance; the receiver, and any collection already holding it, keep
			// the old query.
			return new CachedQuery(query, res_Renamed);
		}
		public virtual CachedQuery setRes(SqlRowsetWithInfo res)
		{
			SchemaException.ensure(res != null);
			return new CachedQuery(query_Renamed, res);
		}
		/// <summary> Indicates whether some other object is "equal to" this one. </summary>
		public override bool Equals(System.Object obj)
		{
			return obj is CachedQuery && eq((CachedQuery) obj);
		}
		public virtual bool eq(CachedQuery obj)
		{
			if ((System.Object) obj == null)
				return false;
			if ((System.Object) this == (System.Object) obj)
				return true;
			if (!eqQuery(this, obj) || !eqRes(this, obj))
				return false;
			return true;
		}
		private static bool eqQuery(CachedQuery o1, CachedQuery o2)
		{
			System.String v1 = o1.getQuery();
			System.String v2 = o2.getQuery();
			if (v1 == null?v2 != null:v2 == null || !(v1.Equals(v2)))
				return false;
			return true;
		}
		private static bool eqRes(CachedQuery o1, CachedQuery o2)
		{
			SqlRowsetWithInfo v1 = o1.getRes();
			SqlRowsetWithInfo v2 = o2.getRes();
			// Result sets are compared with SqlRowsetWithInfo.eq, so this equality follows that
			// type's rules.
			if (v1 == null?v2 != null:v2 == null || !v1.eq(v2))
				return false;
			return true;
		}
		/// <summary> Returns a String that represents the value of this object.</summary>
		public override System.String ToString()
		{
			System.Text.StringBuilder sb = new System.Text.StringBuilder();
			sb.Append("{");
			sb.Append("query=");
			sb.Append(getQuery());
			sb.Append(", ");
			sb.Append("res=");
			sb.Append((SqlRowsetWithInfo) getRes());
			sb.Append("}");
			return sb.ToString();
		}
		public override int GetHashCode()
		{
			if (hash == 0)
			{
				int hCode = TYPE_HASH;
				// Each field's hash is offset by its own constant before being XORed into the type
				// constant.
				hCode ^= StringImpl.hashCode(query_Renamed) + - 1597348488;
				hCode ^= res_Renamed.GetHashCode() + 1227387216;
				// Zero means "not computed", so a zero result is stored as TYPE_HASH to keep the
				// cache valid.
				hash = hCode != 0?hCode:TYPE_HASH;
			}
			return hash;
		}

		[JavaFlags(4227077)]
		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public virtual System.Object  MemberwiseClone()
		{
			ObjectImpl.clone(this);
			// Shallow copy: the clone shares the query string and the result-set object and
			// carries over any cached hash.
			return (CachedQuery) base.MemberwiseClone();
		}
	}
}
