/*
 * Holds an immutable triple of an int core, a string val and a SqlDataType. create and the setters
 * are the only ways to build one; each checks val and type for null, while core accepts any int.
 * Equality compares core numerically, val by content and type through its eq, stopping at the
 * first mismatch. GetHashCode folds the same three fields into one cached code.
 */
namespace genrap.odl_sql.engine.planner.types
{
	
	using System;
	
	using ImmObject = schema.runtime.datatypes.ImmObject;
	
	using SchemaException = schema.runtime.err.SchemaException;
	using SqlDataType = genrap.odl.intf.types.datatypes.SqlDataType;
	
	[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class ValCExpr : ImmObject
	{
		private const int TYPE_HASH = - 1392624009;
		
		/// <summary>
		/// Cached hash, where 0 marks it as not yet computed.
		/// </summary>
		private int hash;
		
		private readonly int core;
		private readonly System.String val;
		private readonly SqlDataType type;
		
		/// <summary>
		/// Private, so every instance has passed the checks in create or in a setter.
		/// </summary>
		private ValCExpr(int core, System.String val, SqlDataType type)
		{
			this.core = core;
			this.val = val;
			this.type = type;
		}
		
		public static ValCExpr create(int core, System.String val, SqlDataType type)
		{
			SchemaException.ensure(true);
			SchemaException.ensure(val != null);
			SchemaException.ensure(type != null);
			return new ValCExpr(core, val, type);
		}
		
		public virtual int getCore()
		{
			return core;
		}
		public virtual System.String getVal()
		{
			return val;
		}
		public virtual SqlDataType getType()
		{
			return type;
		}
		
		public virtual ValCExpr setCore(int core)
		{
			SchemaException.ensure(true);
			return new ValCExpr(core, val, type);
		}
		public virtual ValCExpr setVal(System.String val)
		{
			SchemaException.ensure(val != null);
			return new ValCExpr(core, val, type);
		}
		public virtual ValCExpr setType(SqlDataType type)
		{
			SchemaException.ensure(type != null);
			return new ValCExpr(core, val, type);
		}
		
		public  override bool Equals(System.Object obj)
		{
			return ((obj is ValCExpr) && this.eq((ValCExpr) obj));
		}
		
		public virtual bool eq(ValCExpr obj)
		{
			if (obj == null)
				return false;
			if ((System.Object) this == (System.Object) obj)
				return true;
			// The cheapest comparison runs first: the int is checked before the string and the
			// type.
			return eqCore(this, obj) && eqVal(this, obj) && eqType(this, obj);
		}
		
		private static bool eqCore(ValCExpr o1, ValCExpr o2)
		{
			int v1 = o1.getCore();
			int v2 = o2.getCore();
			return (v1 == v2);
		}
		private static bool eqVal(ValCExpr o1, ValCExpr o2)
		{
			System.String v1 = o1.getVal();
			System.String v2 = o2.getVal();
			if (v1 == null)
				return v2 == null;
			return (v2 != null && com.ms.vjsharp.lang.StringImpl.equals(v1, v2));
		}
		private static bool eqType(ValCExpr o1, ValCExpr o2)
		{
			SqlDataType v1 = o1.getType();
			SqlDataType v2 = o2.getType();
			if (v1 == null)
				return v2 == null;
			return (v2 != null && v1.eq(v2));
		}
		
		public  override System.String ToString()
		{
			System.Text.StringBuilder sb = new System.Text.StringBuilder();
			sb.Append("{");
			sb.Append("core=");
			// Fields are printed in declaration order, for example {core=1, val=x, type=...}, with
			// type in its own ToString form.
			sb.Append(getCore());
			sb.Append(", ");
			sb.Append("val=");
			sb.Append(getVal());
			sb.Append(", ");
			sb.Append("type=");
			sb.Append(getType());
			sb.Append("}");
			return sb.ToString();
		}
		
		public  override int GetHashCode()
		{
			if (this.hash == 0)
			{
				int code = TYPE_HASH;
				// Each field's hash, offset by its own constant, is XORed into the running code.
				code ^= core + - 606139153;
				code ^= com.ms.vjsharp.lang.StringImpl.hashCode(val) + 1227390929;
				code ^= type.GetHashCode() + - 605623158;
				// A total of 0 becomes TYPE_HASH, so the cached value is never the not-computed
				// marker.
				this.hash = (code != 0)?code:TYPE_HASH;
			}
			return this.hash;
		}
		
		[com.ms.vjsharp.cor.JavaFlags(4227077)]
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public virtual object MemberwiseClone()
		{
			// The copy from base.MemberwiseClone keeps all three fields and the cached hash.
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
