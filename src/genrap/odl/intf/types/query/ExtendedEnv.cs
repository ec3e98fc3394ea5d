/*
 * Pairs a QueryEnv with an ExprDict as an immutable value. create and the two setters reject null
 * for either part, and each setter returns a new instance with one part swapped. Equality compares
 * both parts through their eq methods, and the hash mixes both parts' hashes and is cached after
 * its first use.
 */
using schema.runtime.datatypes;
using schema.runtime.err;
using System;
using System.Text;
using com.ms.vjsharp.lang;
namespace genrap.odl.intf.types.query
{
	/// <summary>
	/// <tt>final[<i>obj</i>]</tt> denotes a constructed non-isolated immutable object.
	/// </summary>
	/// <seealso cref="schema.runtime.datatypes.ImmObject">ImmObject</seealso>
	public class ExtendedEnv : ImmObject
	{
		private const int TYPE_HASH = 976884948;
	
		private int hash;
	
		private readonly QueryEnv env;
	
		private readonly ExprDict exprs;
	
		private ExtendedEnv(QueryEnv env, ExprDict exprs)
		{
			this.hash = 0;
			this.env = env;
			this.exprs = exprs;
		}
	
		public static ExtendedEnv create(QueryEnv env, ExprDict exprs)
		{
			// These checks are what let GetHashCode call env and exprs without null tests.
			SchemaException.ensure(env != null);
			SchemaException.ensure(exprs != null);
			return new ExtendedEnv(env, exprs);
		}
	
		public virtual  QueryEnv getEnv()
		{
			return env;
		}
	
		public virtual  ExprDict getExprs()
		{
			return exprs;
		}
	
		public virtual  ExtendedEnv setEnv(QueryEnv env)
		{
			SchemaException.ensure(env != null);
			return new ExtendedEnv(env, exprs);
		}
	
		public virtual  ExtendedEnv setExprs(ExprDict exprs)
		{
			SchemaException.ensure(exprs != null);
			return new ExtendedEnv(env, exprs);
		}
	
		public  override bool Equals(System.Object obj)
		{
			return obj is ExtendedEnv && eq((ExtendedEnv) obj);
		}
	
		public virtual  bool eq(ExtendedEnv obj)
		{
			if (obj == null)
			{
				return false;
			}
			if (this == obj)
			{
				return true;
			}
			// Both parts must match; the env comparison runs first and short-circuits.
			return eqEnv(this, obj) && eqExprs(this, obj);
		}
	
		private static bool eqEnv(ExtendedEnv o1, ExtendedEnv o2)
		{
			QueryEnv e1 = o1.getEnv();
			QueryEnv e2 = o2.getEnv();
			if (e1 == null)
			{
				return e2 == null;
			}
			return e2 != null && e1.eq(e2);
		}
	
		private static bool eqExprs(ExtendedEnv o1, ExtendedEnv o2)
		{
			ExprDict e1 = o1.getExprs();
			ExprDict e2 = o2.getExprs();
			if (e1 == null)
			{
				return e2 == null;
			}
			return e2 != null && e1.eq(e2);
		}
	
		public  override System.String ToString()
		{
			System.Text.StringBuilder sb = new System.Text.StringBuilder();
			sb.Append("{");
			sb.Append("env=");
			sb.Append(SupportClass.StringSupport.valueOf(getEnv()));
			sb.Append(", ");
			sb.Append("exprs=");
			sb.Append(SupportClass.StringSupport.valueOf(getExprs()));
			sb.Append("}");
			return sb.ToString();
		}
	
		public  override int GetHashCode()
		{
			if (hash == 0)
			{
				int h = TYPE_HASH;
				// Because + binds tighter than ^, each part's hash is offset by its constant
				// before it is XORed into h.
				h = h ^ env.GetHashCode() + 1227375005;
				h = h ^ exprs.GetHashCode() + -1608330802;
				// A zero result would look uncomputed on the next call, so TYPE_HASH is stored
				// instead.
				hash = (h == 0)?TYPE_HASH:h;
			}
			return hash;
		}
	}
}
