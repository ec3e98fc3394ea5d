/*
 * Holds a text value with a DataStringKind tag as a value object. create and both setters reject
 * null arguments through SchemaException.ensure. Because the fields are readonly, the setters
 * return a new instance instead of changing this one. Equality compares the string first and then
 * the kind through DataStringKind.eq, and the hash is computed once and cached in the hash field.
 */
using System;
using ocean.common;
using schema.runtime.datatypes;

namespace genrap.geom.data.types
{
	/// <summary>
	/// @invariant getVal() != null
	/// @invariant getKind() != null
	/// </summary>
	public class DataString : ImmObject
	{
		private const int TYPE_HASH = -1024511877;
		/// <summary>
		/// Zero means the hash has not been computed yet. GetHashCode never stores zero, so a
		/// cached result is never mistaken for an empty cache.
		/// </summary>
		private int hash = 0;
		private readonly string val;
		private readonly DataStringKind kind;

		/// <summary>
		/// The constructor is private so that every instance passes through the null checks in
		/// create or a setter.
		/// </summary>
		private DataString(string val, DataStringKind kind)
		{
			this.val = val;
			this.kind = kind;
		}

		public static DataString create(string val, DataStringKind kind)
		{
			schema.runtime.err.SchemaException.ensure(val != null);
			schema.runtime.err.SchemaException.ensure(kind != null);
			return new DataString(val, kind);
		}

		public virtual string getVal()
		{
			return val;
		}

		public virtual DataStringKind getKind()
		{
			return kind;
		}

		public virtual DataString setVal(string val)
		{
			schema.runtime.err.SchemaException.ensure(val != null);
			return new DataString(val, kind);
		}

		public virtual DataString setKind(DataStringKind kind)
		{
			schema.runtime.err.SchemaException.ensure(kind != null);
			return new DataString(val, kind);
		}

		public override bool Equals(object obj)
			{
			return (obj is DataString && eq((DataString)obj));
		}

		public virtual bool eq(DataString obj)
			{
			if (obj == null) {
				return false;}
			if (this == obj) {
				return true;}
			return (
			  true
			  && eqVal(this,obj)
			  && eqKind(this,obj)
			);
		}

		private static bool eqVal(DataString o1, DataString o2)
			{
			string v1 = o1.getVal();
			string v2 = o2.getVal();
			return v1 == null ? v2 == null : (v2 != null && v1.Equals(v2));
		}

		private static bool eqKind(DataString o1, DataString o2)
			{
			DataStringKind v1 = o1.getKind();
			DataStringKind v2 = o2.getKind();
			return v1 == null ? v2 == null : (v2 != null && v1.eq(v2));
		}

		/// <summary>
		/// Produces text such as {val=abc, kind=info(moredata)}, where the kind part comes from
		/// DataStringKind.ToString.
		/// </summary>
		public override string ToString()
		{
			System.Text.StringBuilder sb = new System.Text.StringBuilder();
			sb.Append("{");
			sb.Append("val=");
			sb.Append(getVal());
			sb.Append(", ");
			sb.Append("kind=");
			sb.Append(getKind());
			sb.Append("}");
			return sb.ToString();
		}

		public override int GetHashCode()
			{
			// If the XOR mix happens to yield 0, TYPE_HASH is stored instead so the next call does
			// not recompute.
			if (hash == 0) {
				int h = TYPE_HASH;
				h ^= com.ms.vjsharp.lang.StringImpl.hashCode(val) + 1227390929;
				h ^= kind.GetHashCode() + (-605906716);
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
