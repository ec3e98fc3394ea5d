/*
 * Pairs a query string with its JDBCParams list as one immutable value. create and both setters
 * require non-null parts and return a new instance, so changing a query leaves the one it came
 * from untouched. Equality compares the text with StringImpl.equals and the parameters with
 * JDBCParams.eq. GetHashCode mixes the same two parts once and caches the result.
 */
namespace genrap.odl_sql.sql.types
{
	using System;
	using schema.runtime.err;
	using schema.runtime.datatypes;
	
	[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class JDBCQuery : ImmObject
	{
		[com.ms.vjsharp.cor.JavaFlags(4227077)]
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public virtual System.Object MemberwiseClone()
		{
			System.Object result;
			com.ms.vjsharp.lang.ObjectImpl.clone((genrap.odl_sql.sql.types.JDBCQuery) this);
			result = base.MemberwiseClone();
			return result;
		}
		private const int TYPE_HASH = - 1913380211;
		/// <summary>
		/// Hash cache with 0 as the not-yet-computed marker; instances returned by the setters
		/// start again at 0.
		/// </summary>
		private int hash;
		private readonly System.String queryStr;
		private readonly JDBCParams @params;
		
		private JDBCQuery(System.String queryStr, JDBCParams @params)
		{
			this.hash = 0;
			this.queryStr = queryStr;
			this.@params = @params;
		}
		public static JDBCQuery create(System.String queryStr, JDBCParams @params)
		{
			SchemaException.ensure(queryStr != null);
			SchemaException.ensure(@params != null);
			return new JDBCQuery(queryStr, @params);
		}
		public virtual System.String getQueryStr()
		{
			return queryStr;
		}
		public virtual JDBCParams getParams()
		{
			return @params;
		}
		/// <summary>
		/// Builds a new query that keeps the same params; the new instance recomputes its own hash.
		/// </summary>
		public virtual JDBCQuery setQueryStr(System.String queryStr)
		{
			SchemaException.ensure(queryStr != null);
			return new JDBCQuery(queryStr, @params);
		}
		public virtual JDBCQuery setParams(JDBCParams @params)
		{
			SchemaException.ensure(@params != null);
			return new JDBCQuery(queryStr, @params);
		}
		public override bool Equals(System.Object obj)
		{
			return obj is JDBCQuery && eq((JDBCQuery) obj);
		}
		public virtual bool eq(JDBCQuery obj)
		{
			if (obj == null)
				return false;
			if (System.Object.ReferenceEquals(this, obj))
				return true;
			// The text is compared before the parameters, and the check stops at the first
			// mismatch.
			return eqQueryStr(this, obj) && eqParams(this, obj);
		}
		private static bool eqQueryStr(JDBCQuery o1, JDBCQuery o2)
		{
			System.String v1 = o1.getQueryStr();
			System.String v2 = o2.getQueryStr();
			return v1 != null?v2 != null && com.ms.vjsharp.lang.StringImpl.equals(v1, v2):v2 == null;
		}
		private static bool eqParams(JDBCQuery o1, JDBCQuery o2)
		{
			JDBCParams v1 = o1.getParams();
			JDBCParams v2 = o2.getParams();
			return v1 != null?v2 != null && v1.eq(v2):v2 == null;
		}
		/// <summary>
		/// A query "q" with params [x] prints as {queryStr=q, params=[x]}; the bracketed part comes
		/// from JDBCParams.ToString.
		/// </summary>
		public override System.String ToString()
		{
			System.Text.StringBuilder buf = new System.Text.StringBuilder();
			buf.Append("{");
			buf.Append("queryStr=");
			buf.Append(getQueryStr());
			buf.Append(", ");
			buf.Append("params=");
			buf.Append(getParams());
			buf.Append("}");
			return buf.ToString();
		}
		public override int GetHashCode()
		{
			if (hash == 0)
			{
				int hash = TYPE_HASH;
				hash ^= com.ms.vjsharp.lang.StringImpl.hashCode(queryStr) + 1628917145;
				hash ^= @params.GetHashCode() + 1975075542;
				// Zero is reserved as the empty-cache marker, so a zero result is replaced by
				// TYPE_HASH.
				this.hash = hash != 0?hash:TYPE_HASH;
			}
			return hash;
		}
	}
}
