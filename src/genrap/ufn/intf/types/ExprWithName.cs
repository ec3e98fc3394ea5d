/*
 * Attaches a name string to a ValueExpr as an immutable pair in which both parts are required.
 * create and the set methods reject null and return new instances. eq compares the expression
 * through ValueExpr.eq and the name by string content, and GetHashCode caches a mix of both.
 */
namespace genrap.ufn.intf.types
{
	using schema.runtime.err;

	[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class ExprWithName : schema.runtime.datatypes.ImmObject
	{
		private ExprWithName(genrap.odl.intf.types.expr.ValueExpr expr, string name)
		{
			this.hash = 0;
			this.expr = expr;
			this.name = name;
		}

		/// <summary>
		/// Both arguments must be non-null, which lets GetHashCode call expr.GetHashCode and hash
		/// the name without null checks.
		/// </summary>
		public static ExprWithName create(genrap.odl.intf.types.expr.ValueExpr expr, string name)
		{
			schema.runtime.err.SchemaException.ensure(expr != null);
			schema.runtime.err.SchemaException.ensure(name != null);
			return new ExprWithName(expr, name);
		}

		public virtual genrap.odl.intf.types.expr.ValueExpr getExpr()
		{
			return expr;
		}

		public virtual string getName()
		{
			return name;
		}

		public virtual ExprWithName setExpr(genrap.odl.intf.types.expr.ValueExpr expr)
		{
			schema.runtime.err.SchemaException.ensure(expr != null);
			return new ExprWithName(expr, name);
		}

		/// <summary>
		/// Returns a copy with the new name and the same expression; this object is not changed.
		/// </summary>
		public virtual ExprWithName setName(string name)
		{
			schema.runtime.err.SchemaException.ensure(name != null);
			return new ExprWithName(expr, name);
		}

		public override bool Equals(object obj)
		{
			return (obj is ExprWithName) && eq((ExprWithName)obj);
		}

		public virtual bool eq(ExprWithName obj)
		{
			if ((obj == null))
			{
				return false;
			}
			if ((this == obj))
			{
				return true;
			}
			// The expressions are compared first, so the names are compared only when the
			// expressions are equal.
			return (eqExpr(this, obj) && eqName(this, obj)) ? true : false;
		}

		private static bool eqExpr(ExprWithName o1, ExprWithName o2)
		{
			genrap.odl.intf.types.expr.ValueExpr e1 = o1.getExpr();
			genrap.odl.intf.types.expr.ValueExpr e2 = o2.getExpr();
			return (e1 == null) ? (e2 == null) : ((e2 != null) && e1.eq(e2));
		}

		private static bool eqName(ExprWithName o1, ExprWithName o2)
		{
			string s1 = o1.getName();
			string s2 = o2.getName();
			return (s1 == null) ? (s2 == null) : ((s2 != null) && com.ms.vjsharp.lang.StringImpl.equals(s1, s2));
		}

		/// <summary>
		/// Renders as {expr=E, name=N}, where E is the expression's own ToString.
		/// </summary>
		public override string ToString()
		{
			java.lang.StringBuffer buffer = new java.lang.StringBuffer();
			buffer.append("{");
			buffer.append("expr");
			buffer.append("=");
			buffer.append(getExpr());
			buffer.append(", ");
			buffer.append("name");
			buffer.append("=");
			buffer.append(getName());
			buffer.append("}");
			return buffer.ToString();
		}

		public override int GetHashCode()
		{
			// Zero means not computed; a mix that comes out as 0 is stored as TYPE_HASH so the
			// cache is never left empty.
			if ((hash == 0))
			{
				int h = TYPE_HASH;
				h ^= expr.GetHashCode() + -606070971;
				h ^= com.ms.vjsharp.lang.StringImpl.hashCode(name) + -605825061;
				hash = ((h != 0) ? h : TYPE_HASH);
			}
			return hash;
		}

		/// <exception cref="java.lang.CloneNotSupportedException"></exception>
		public virtual object MemberwiseClone()
		{
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}

		private const int TYPE_HASH = -1871349338;

		private int hash;

		private readonly genrap.odl.intf.types.expr.ValueExpr expr;

		private readonly string name;
	}
}
