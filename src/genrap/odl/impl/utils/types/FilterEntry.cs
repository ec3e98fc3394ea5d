/*
 * Immutable pairing of an entity name with a ValueExpr. create and both set methods check their
 * arguments for null and return new instances. Equality compares the name by string value and the
 * expression with its eq. The hash combines both and is cached.
 */
namespace genrap.odl.impl.utils.types
{
	using System;
	using schema.runtime.datatypes;
	using schema.runtime.err;
	using com.ms.vjsharp.lang;
	using com.ms.vjsharp.cor;
	
	
	[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class FilterEntry : ImmObject
	{
		private const  int TYPE_HASH = 753754042;
		
		private readonly System.String entName;
		
		private readonly genrap.odl.intf.types.expr.ValueExpr expr;
		
		/// <summary>
		/// Zero until the first GetHashCode call; the stored value is never zero.
		/// </summary>
		private int hash;
		
		private FilterEntry(System.String entName, genrap.odl.intf.types.expr.ValueExpr expr)
		{
			{
				hash = 0;
				this.entName = entName;
				this.expr = expr;
			}
		}
		
		public static FilterEntry create(System.String entName, genrap.odl.intf.types.expr.ValueExpr expr)
		{
			SchemaException.ensure(entName != null);
			SchemaException.ensure(expr != null);
			return new FilterEntry(entName, expr);
		}
		
		public virtual System.String getEntName()
		{
			return entName;
		}
		
        public virtual genrap.odl.intf.types.expr.ValueExpr getExpr()
		{
			return expr;
		}
		
		/// <summary>
		/// Keeps the existing expression; only the name changes, in a new object.
		/// </summary>
		public virtual FilterEntry setEntName(System.String entName)
		{
			SchemaException.ensure(entName != null);
			return new FilterEntry(entName, this.expr);
		}
		
        public virtual FilterEntry setExpr(genrap.odl.intf.types.expr.ValueExpr expr)
		{
			SchemaException.ensure(expr != null);
			return new FilterEntry(this.entName, expr);
		}
		
		public  override bool Equals(System.Object obj)
		{
			return (((Object) obj) is FilterEntry && eq((FilterEntry) obj));
		}
		
		/// <summary>
		/// Returns false on null and true on the same reference, then requires both the name and
		/// the expression to match.
		/// </summary>
		public virtual bool eq(FilterEntry obj)
		{
			if (obj == null)
				return false;
			if (this == obj)
				return true;
			return eqEntName(this, obj) && eqExpr(this, obj);
		}
		
		private static bool eqEntName(FilterEntry o1, FilterEntry o2)
		{
			System.String lhsField = o1.getEntName();
			System.String rhsField = o2.getEntName();
			return (lhsField == null)?(rhsField == null):(rhsField != null && lhsField.Equals(rhsField));
		}
		
		private static bool eqExpr(FilterEntry o1, FilterEntry o2)
		{
			genrap.odl.intf.types.expr.ValueExpr lhsField = o1.getExpr();
			genrap.odl.intf.types.expr.ValueExpr rhsField = o2.getExpr();
			// Uses ValueExpr.eq rather than Equals to compare the expressions.
			return (lhsField == null)?(rhsField == null):(rhsField != null && lhsField.eq(rhsField));
		}
		
		public  override System.String ToString()
		{
			java.lang.StringBuffer sb = new java.lang.StringBuffer();
			sb.append("{");
			sb.append("entName=");
			sb.append(getEntName());
			sb.append(", ");
			sb.append("expr=");
			sb.append((System.Object) getExpr());
			sb.append("}");
			return sb.ToString();
		}
		
		/// <summary>
		/// The name's StringImpl hash and the expression's GetHashCode, each plus a fixed offset,
		/// are XORed into TYPE_HASH. A zero result is swapped for TYPE_HASH so the cache check
		/// still works.
		/// </summary>
		public  override int GetHashCode()
		{
			if (hash == 0)
			{
				int h = TYPE_HASH;
				h ^= StringImpl.hashCode(entName) + 298642118;
				h ^= expr.GetHashCode() + -606070971;
				hash = ((h != 0)?h:TYPE_HASH);
			}
			return hash;
		}
		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		[JavaFlags(0x408005)]
		public virtual System.Object MemberwiseClone()
		{
			// Returns the shallow copy from base.MemberwiseClone, after ObjectImpl.clone is called
			// and its result ignored; the cached hash is copied along.
			ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
