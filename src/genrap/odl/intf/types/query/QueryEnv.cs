/*
 * Holds an immutable set of three parts: an EnvStack, an RSQueryParams and an RSQueryValueParams.
 * Instances come only from create or the set methods. Each of these checks its argument is
 * non-null through SchemaException.ensure and returns a new QueryEnv instead of changing this one,
 * so the three fields stay fixed for the object's lifetime. Equality is structural and delegates
 * to each part's eq. The hash is computed lazily on first use and then cached in the hash field.
 */
using System;

namespace genrap.odl.intf.types.query
{
	public class QueryEnv : schema.runtime.datatypes.ImmObject
	{
		private const int TYPE_HASH = -1102035163;
		/// <summary>
		/// Cached hash value, where zero means not yet computed; GetHashCode never stores zero, so
		/// the cache can always be told apart from an unset one.
		/// </summary>
		private int hash;

		private readonly genrap.odl.intf.types.query.EnvStack stack;
		private readonly genrap.odl.intf.types.query.RSQueryParams @params;
		private readonly genrap.odl.intf.types.query.RSQueryValueParams vParams;
		
		/// <summary>
		/// Private so that every instance passes the null checks in create or a set method; hash
		/// starts at zero so the first GetHashCode call computes it.
		/// </summary>
		private QueryEnv(genrap.odl.intf.types.query.EnvStack stack, genrap.odl.intf.types.query.RSQueryParams @params, genrap.odl.intf.types.query.RSQueryValueParams vParams)
		{
			this.hash = 0;
			this.stack = stack;
			this.@params = @params;
			this.vParams = vParams;
		}

		public static genrap.odl.intf.types.query.QueryEnv create(genrap.odl.intf.types.query.EnvStack stack, genrap.odl.intf.types.query.RSQueryParams @params, genrap.odl.intf.types.query.RSQueryValueParams vParams)
		{
			schema.runtime.err.SchemaException.ensure(stack != null);
			schema.runtime.err.SchemaException.ensure(@params != null);
			schema.runtime.err.SchemaException.ensure(vParams != null);
			return new genrap.odl.intf.types.query.QueryEnv(stack, @params, vParams);
		}
		
		public virtual genrap.odl.intf.types.query.EnvStack getStack()
		{
			return this.stack;
		}
		public virtual genrap.odl.intf.types.query.RSQueryParams getParams()
		{
			return this.@params;
		}
		public virtual genrap.odl.intf.types.query.RSQueryValueParams getVParams()
		{
			return this.vParams;
		}

		/// <summary>
		/// Copy-with-change: params and vParams are carried over from this instance into a new
		/// object whose hash cache starts empty; setParams and setVParams follow the same pattern
		/// for their own field.
		/// </summary>
		public virtual genrap.odl.intf.types.query.QueryEnv setStack(genrap.odl.intf.types.query.EnvStack stack)
		{
			schema.runtime.err.SchemaException.ensure(stack != null);
			return new genrap.odl.intf.types.query.QueryEnv(stack, this.@params, this.vParams);
		}
		public virtual genrap.odl.intf.types.query.QueryEnv setParams(genrap.odl.intf.types.query.RSQueryParams @params)
		{
			schema.runtime.err.SchemaException.ensure(@params != null);
			return new genrap.odl.intf.types.query.QueryEnv(this.stack, @params, this.vParams);
		}
		public virtual genrap.odl.intf.types.query.QueryEnv setVParams(genrap.odl.intf.types.query.RSQueryValueParams vParams)
		{
			schema.runtime.err.SchemaException.ensure(vParams != null);
			return new genrap.odl.intf.types.query.QueryEnv(this.stack, this.@params, vParams);
		}
		
		public override System.Boolean Equals(System.Object obj)
		{
			return ((obj is genrap.odl.intf.types.query.QueryEnv) && eq((genrap.odl.intf.types.query.QueryEnv) obj));
		}
		public virtual System.Boolean eq(genrap.odl.intf.types.query.QueryEnv obj)
		{
			// A reference match returns true without touching the fields; otherwise stack, params
			// and vParams must all match in that order, and the && chain stops at the first
			// mismatch.
			if (obj == null) return false;
			if (this == obj) return true;
			return ( eqStack(this, obj)
				&& eqParams(this, obj)
				&& eqVParams(this, obj) );
		}
		private static System.Boolean eqStack(genrap.odl.intf.types.query.QueryEnv o1, genrap.odl.intf.types.query.QueryEnv o2)
		{
			genrap.odl.intf.types.query.EnvStack v1 = o1.getStack();
			genrap.odl.intf.types.query.EnvStack v2 = o2.getStack();
			// Null-tolerant comparison: two nulls are equal, exactly one null is unequal, and
			// otherwise EnvStack's own eq decides; eqParams and eqVParams use the same shape for
			// their types.
			return ((v1 == null) ? (v2 == null) : (v2 != null && v1.eq(v2)));
		}
		private static System.Boolean eqParams(genrap.odl.intf.types.query.QueryEnv o1, genrap.odl.intf.types.query.QueryEnv o2)
		{
			genrap.odl.intf.types.query.RSQueryParams v1 = o1.getParams();
			genrap.odl.intf.types.query.RSQueryParams v2 = o2.getParams();
			return ((v1 == null) ? (v2 == null) : (v2 != null && v1.eq(v2)));
		}
		private static System.Boolean eqVParams(genrap.odl.intf.types.query.QueryEnv o1, genrap.odl.intf.types.query.QueryEnv o2)
		{
			genrap.odl.intf.types.query.RSQueryValueParams v1 = o1.getVParams();
			genrap.odl.intf.types.query.RSQueryValueParams v2 = o2.getVParams();
			return ((v1 == null) ? (v2 == null) : (v2 != null && v1.eq(v2)));
		}

		public override System.String ToString()
		{
			System.Text.StringBuilder buf = new System.Text.StringBuilder();
			
			// Renders as {stack=..., params=..., vParams=...}, with each part formatted by its own
			// ToString.
			buf.Append("{");
			buf.Append("stack=");
			buf.Append(this.getStack());
			buf.Append(", ");
			buf.Append("params=");
			buf.Append(this.getParams());
			buf.Append(", ");
			buf.Append("vParams=");
			buf.Append(this.getVParams());
			buf.Append("}");
			return buf.ToString();
		}
		
		public override System.Int32 GetHashCode()
		{
			// Computed at most once per instance: each part's hash is offset by its own constant
			// and XORed into TYPE_HASH, and since the fields never change after construction the
			// cached result stays valid.
			if (this.hash == 0)
			{
				int h = TYPE_HASH;
				h ^= (this.stack.GetHashCode() + -1595535560);
				h ^= (this.@params.GetHashCode() + 1975075542);
				h ^= (this.vParams.GetHashCode() + 1625953868);
				// A computed zero could not be told apart from "not computed" and would be
				// recalculated on every call, so it is replaced by TYPE_HASH.
				this.hash = (h != 0 ) ? h : TYPE_HASH;
			}
			return this.hash;
		}
		
		public virtual Object MemberwiseClone()
		{
			// Calls the J# ObjectImpl.clone helper, then returns the shallow copy from
			// Object.MemberwiseClone, which shares the same field references and the same cached
			// hash.
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
