/*
 * Wraps a single non-null EqConds in an immutable value. Both create and setConds reject null and
 * build a fresh instance rather than changing this one. Equality delegates to EqConds.eq, and the
 * hash is computed from the conds once and then cached.
 */
using System;
using System.Text;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using genrap.odl.intf.types.expr;
using schema.runtime.datatypes;
using schema.runtime.err;

namespace genrap.odl.intf.types.erschema
{
	
    [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class RelSQLMapping : ImmObject
	{
		new public virtual System.Object MemberwiseClone()
		{
			ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
		private const int TYPE_HASH = - 922841991;
		/// <summary>
		/// Cached hash, where 0 means not yet computed; for that reason GetHashCode never stores 0.
		/// </summary>
		private int hash;
		private readonly EqConds conds;
		private RelSQLMapping(EqConds conds)
		{
			hash = 0;
			this.conds = conds;
		}
		public static RelSQLMapping create(EqConds conds)
		{
			SchemaException.ensure(conds != null);
			return new RelSQLMapping(conds);
		}
		public virtual EqConds getConds()
		{
			return conds;
		}
		/// <summary>
		/// Returns a new mapping and leaves the receiver untouched, so existing references keep
		/// seeing the old conds.
		/// </summary>
		public virtual RelSQLMapping setConds(EqConds conds)
		{
			SchemaException.ensure(conds != null);
			return new RelSQLMapping(conds);
		}
		public override bool Equals(System.Object obj)
		{
			return (obj is RelSQLMapping) && eq((RelSQLMapping) obj);
		}
		public virtual bool eq(RelSQLMapping obj)
		{
			if (obj == null)
			{
				return false;
			}
			if (this == obj)
			{
				return true;
			}
			return eqConds(this, obj);
		}
		private static bool eqConds(RelSQLMapping o1, RelSQLMapping o2)
		{
			EqConds f1 = o1.getConds();
			EqConds f2 = o2.getConds();
			return (null == f1)?(null == f2):(null != f2 && f1.eq(f2));
		}
		public override System.String ToString()
		{
			StringBuilder buff = new StringBuilder();
			buff.Append("{");
			buff.Append("conds=");
			buff.Append(getConds());
			buff.Append("}");
			return buff.ToString();
		}
		public override System.Int32 GetHashCode()
		{
			if (hash == 0)
			{
				System.Int32 result = TYPE_HASH;
				result ^= conds.GetHashCode() + - 1610448319;
				// A result of exactly 0 is replaced by TYPE_HASH, so the hash == 0 check does not
				// trigger a recomputation on every call.
				hash = result != 0?result:TYPE_HASH;
			}
			return hash;
		}
	}
}
