namespace genrap.odl_sql.sql.types
{
	using System;
	using com.ms.vjsharp.cor;
	using com.ms.vjsharp.lang;
	using com.ms.vjsharp.util;
	using ocean.common;

	/// <summary>
	/// Immutable node pairing an expression with a target data type and an extra parameter; every
	/// change returns a new instance, so instances can be shared freely.
	/// </summary>
	[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class ConvertExpr : schema.runtime.datatypes.ImmObject
	{
		/// <summary> Type hash.</summary>
		private const int TYPE_HASH = 583459368;
		/// <summary> Content hash.</summary>
		private int hash;
		/// <summary> Expr field.</summary>
		private readonly SqlExpr expr;
		/// <summary> dataType field.</summary>
		private readonly System.String dataType;
		/// <summary> extraParam field.</summary>
		private readonly System.String extraParam;
		
		/// <param name="expr">cannot be null</param>
		/// <param name="dataType">cannot be null</param>
		/// <param name="extraParam">cannot be null</param>
		private ConvertExpr(SqlExpr expr, System.String dataType, System.String extraParam)
		{
			// Zero marks the hash as not yet computed; GetHashCode fills it lazily on first use.
			this.hash = 0;
			this.expr = expr;
			this.dataType = dataType;
			this.extraParam = extraParam;
		}
		
		/// <summary> Creates new type.
		/// 
		/// </summary>
		/// <param name="expr">cannot be null</param>
		/// <param name="dataType">cannot be null</param>
		/// <param name="extraParam">cannot be null</param>
		/// <returns> new type
		/// </returns>
		public static ConvertExpr create(SqlExpr expr, System.String dataType, System.String extraParam)
		{
			// All three parts must be non-null, which lets GetHashCode dereference them without
			// checks.
			schema.runtime.err.SchemaException.ensure(expr != null);
			schema.runtime.err.SchemaException.ensure(dataType != null);
			schema.runtime.err.SchemaException.ensure(extraParam != null);
			return new ConvertExpr(expr, dataType, extraParam);
		}
		
		/// <summary> Returns expr.
		/// 
		/// </summary>
		/// <returns> expr
		/// </returns>
		public virtual SqlExpr getExpr()
		{
			return expr;
		}
		/// <summary> Returns dataType.
		/// 
		/// </summary>
		/// <returns> dataType
		/// </returns>
		public virtual System.String getDataType()
		{
			return dataType;
		}
		/// <summary> Returns extraParam.
		/// 
		/// </summary>
		/// <returns> extraParam
		/// </returns>
		public virtual System.String getExtraParam()
		{
			return extraParam;
		}
		
		/// <summary> Updates expr and returns updated type.
		/// 
		/// </summary>
		/// <param name="expr">cannot be null</param>
		/// <returns> updated object
		/// </returns>
		public virtual ConvertExpr setExpr(SqlExpr expr)
		{
			// Copy-on-update: this instance is left unchanged and the cached hash is not carried
			// over, since the new one starts at zero.
			schema.runtime.err.SchemaException.ensure(expr != null);
			return new ConvertExpr(expr, dataType, extraParam);
		}
		/// <summary> Updates dataType and returns updated type.
		/// 
		/// </summary>
		/// <param name="dataType">cannot be null</param>
		/// <returns> updated object
		/// </returns>
		public virtual ConvertExpr setDataType(System.String dataType)
		{
			schema.runtime.err.SchemaException.ensure(dataType != null);
			return new ConvertExpr(expr, dataType, extraParam);
		}
		/// <summary> Updates extraParam and returns updated type.
		/// 
		/// </summary>
		/// <param name="extraParam">cannot be null</param>
		/// <returns> updated object
		/// </returns>
		public virtual ConvertExpr setExtraParam(System.String extraParam)
		{
			schema.runtime.err.SchemaException.ensure(extraParam != null);
			return new ConvertExpr(expr, dataType, extraParam);
		}
		
		/// <summary> Return true if obj is structurally equivalent to this object.</summary>
		public  override bool Equals(System.Object obj)
		{
			return ((obj is ConvertExpr) && eq((ConvertExpr) obj));
		}
		
		/// <summary> Return true if obj is structurally equivalent to this object.</summary>
		public virtual bool eq(ConvertExpr obj)
		{
			if (obj == null)
				return false;
			if ((System.Object) this == (System.Object) obj)
				return true;
			// Short-circuits on the first differing part; the expression is compared structurally
			// through its own eq, the strings by value.
			return (eqExpr(this, obj) && eqDataType(this, obj) && eqExtraParam(this, obj));
		}
		
		/// <summary> Compares o1.expr and o2.expr</summary>
		private static bool eqExpr(ConvertExpr o1, ConvertExpr o2)
		{
			return (o1.getExpr() == null?o2.getExpr() == null:(o2.getExpr() != null && o1.getExpr().eq(o2.getExpr())));
		}
		
		/// <summary> Compares o1.dataType and o2.dataType</summary>
		private static bool eqDataType(ConvertExpr o1, ConvertExpr o2)
		{
			return (o1.getDataType() == null?o2.getDataType() == null:(o2.getDataType() != null && o1.getDataType().Equals(o2.getDataType())));
		}
		
		/// <summary> Compares o1.extraParam and o2.extraParam</summary>
		private static bool eqExtraParam(ConvertExpr o1, ConvertExpr o2)
		{
			return (o1.getExtraParam() == null?o2.getExtraParam() == null:(o2.getExtraParam() != null && o1.getExtraParam().Equals(o2.getExtraParam())));
		}
		
		/// <summary> Returns string representation of this object.</summary>
		public  override System.String ToString()
		{
			return new System.Text.StringBuilder().Append("{").Append("expr=").Append(getExpr()).Append(", ").Append("dataType=").Append(getDataType()).Append(", ").Append("extraParam=").Append(getExtraParam()).Append("}").ToString();
		}
		
		/// <summary> Returns hash code of this object.</summary>
		public  override int GetHashCode()
		{
			// A computed hash of zero is replaced by TYPE_HASH, so zero always means "not
			// computed" and never forces a recompute on every call.
			if (this.hash == 0)
			{
				int hash = TYPE_HASH;
				// Each field adds its own constant before the XOR, so swapping equal values
				// between fields still tends to change the result.
				hash ^= expr.GetHashCode() + - 606070971;
				// The string hash comes from the J# runtime, which keeps the result stable across
				// runs, unlike String.GetHashCode in .NET.
				hash ^= com.ms.vjsharp.lang.StringImpl.hashCode(dataType) + 289686356;
				hash ^= com.ms.vjsharp.lang.StringImpl.hashCode(extraParam) + - 1361002579;
				this.hash = hash != 0?hash:TYPE_HASH;
			}
			return this.hash;
		}
	}
}
