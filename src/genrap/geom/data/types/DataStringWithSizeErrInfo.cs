/*
 * Pairs a DataString with a non-null string named wrongSizeInfo, as a value object whose setters
 * return new instances. create and both setters reject null through SchemaException.ensure.
 * Equality checks the DataString with DataString.eq and the string with ordinal Equals, and stops
 * at the first mismatch. The hash mixes both parts' hashes with fixed offsets and caches the
 * result.
 */
using System;
using ocean.common;
using schema.runtime.datatypes;

namespace genrap.geom.data.types
{
	/// <summary>
	/// @invariant getDs() != null
	/// @invariant getWrongSizeInfo() != null
	/// </summary>
	public class DataStringWithSizeErrInfo : ImmObject
	{
		private const int TYPE_HASH = 1688997329;
		/// <summary>
		/// Cache for GetHashCode, where 0 marks it as not yet computed.
		/// </summary>
		private int hash = 0;
		private readonly DataString ds;
		private readonly string wrongSizeInfo;

		/// <summary>
		/// The constructor is private, so callers go through create and the non-null invariants in
		/// the summary hold.
		/// </summary>
		private DataStringWithSizeErrInfo(DataString ds, string wrongSizeInfo)
		{
			this.ds = ds;
			this.wrongSizeInfo = wrongSizeInfo;
		}

		public static DataStringWithSizeErrInfo create(DataString ds, string wrongSizeInfo)
		{
			schema.runtime.err.SchemaException.ensure(ds != null);
			schema.runtime.err.SchemaException.ensure(wrongSizeInfo != null);
			return new DataStringWithSizeErrInfo(ds, wrongSizeInfo);
		}

		public virtual DataString getDs()
		{
			return ds;
		}

		public virtual string getWrongSizeInfo()
		{
			return wrongSizeInfo;
		}

		public virtual DataStringWithSizeErrInfo setDs(DataString ds)
		{
			schema.runtime.err.SchemaException.ensure(ds != null);
			return new DataStringWithSizeErrInfo(ds, wrongSizeInfo);
		}

		public virtual DataStringWithSizeErrInfo setWrongSizeInfo(string wrongSizeInfo)
		{
			schema.runtime.err.SchemaException.ensure(wrongSizeInfo != null);
			return new DataStringWithSizeErrInfo(ds, wrongSizeInfo);
		}

		public override bool Equals(object obj)
			{
			return (obj is DataStringWithSizeErrInfo && eq((DataStringWithSizeErrInfo)obj));
		}

		public virtual bool eq(DataStringWithSizeErrInfo obj)
			{
			if (obj == null) {
				return false;}
			if (this == obj) {
				return true;}
			// Identity is tested before the field comparisons, so comparing an instance with
			// itself skips both.
			return (
			  true
			  && eqDs(this,obj)
			  && eqWrongSizeInfo(this,obj)
			);
		}

		private static bool eqDs(DataStringWithSizeErrInfo o1, DataStringWithSizeErrInfo o2)
			{
			DataString v1 = o1.getDs();
			DataString v2 = o2.getDs();
			// Delegates to DataString.eq, which in turn compares the text and the DataStringKind.
			return v1 == null ? v2 == null : (v2 != null && v1.eq(v2));
		}

		private static bool eqWrongSizeInfo(DataStringWithSizeErrInfo o1, DataStringWithSizeErrInfo o2)
			{
			string v1 = o1.getWrongSizeInfo();
			string v2 = o2.getWrongSizeInfo();
			return v1 == null ? v2 == null : (v2 != null && v1.Equals(v2));
		}

		/// <summary>
		/// Yields text such as {ds={val=abc, kind=err}, wrongSizeInfo=too long}, nesting
		/// DataString.ToString.
		/// </summary>
		public override string ToString()
		{
			System.Text.StringBuilder sb = new System.Text.StringBuilder();
			sb.Append("{");
			sb.Append("ds=");
			sb.Append(getDs());
			sb.Append(", ");
			sb.Append("wrongSizeInfo=");
			sb.Append(getWrongSizeInfo());
			sb.Append("}");
			return sb.ToString();
		}

		public override int GetHashCode()
			{
			if (hash == 0) {
				int h = TYPE_HASH;
				// ds.GetHashCode reuses the DataString's own cached hash. As in the other types, a
				// zero result falls back to TYPE_HASH.
				h ^= ds.GetHashCode() + (-1345880609);
				h ^= com.ms.vjsharp.lang.StringImpl.hashCode(wrongSizeInfo) + (-966196);
				this.hash = (h != 0 ? h : TYPE_HASH);
			} 
			return hash;
		}

		public new virtual object MemberwiseClone()
		{
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}

	}

}
