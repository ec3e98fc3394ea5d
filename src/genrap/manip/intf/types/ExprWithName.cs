/*
 * Holds an immutable pairing of a value expression with a name string. create and the two setters
 * reject null fields, and the setters return a new instance instead of changing this one. This
 * lets the hash be cached lazily. Equality compares the expression with ValueExpr.eq and the name
 * by string content.
 */
using System;
using java.lang;

namespace genrap.manip.intf.types
{
	/*package*/ using System;

	/*package*/ /*public*/ /*final*/ /*class*/ public class ExprWithName : schema.runtime.datatypes.ImmObject
	{
		private const int TYPE_HASH = - 1871349338;
		/*private*/ /*transient*/ private int hash;
		private readonly genrap.odl.intf.types.expr.ValueExpr expr;
		private readonly System.String name;
		private ExprWithName(genrap.odl.intf.types.expr.ValueExpr expr, System.String name)
		{
			hash = 0;
			this.expr = expr;
			this.name = name;
		}
		public static ExprWithName create(genrap.odl.intf.types.expr.ValueExpr expr, System.String name)
		{
			schema.runtime.err.SchemaException.ensure(expr != null);
			schema.runtime.err.SchemaException.ensure(name != null);
			return new ExprWithName(expr, name);
		}
		public virtual genrap.odl.intf.types.expr.ValueExpr getExpr()
		{
			return expr;
		}
		public virtual System.String getName()
		{
			return name;
		}
		public virtual ExprWithName setExpr(genrap.odl.intf.types.expr.ValueExpr expr)
		{
			schema.runtime.err.SchemaException.ensure(expr != null);
			return new ExprWithName(expr, name);
		}
		public virtual ExprWithName setName(System.String name)
		{
			schema.runtime.err.SchemaException.ensure(name != null);
			return new ExprWithName(expr, name);
		}
		public  override bool Equals(System.Object obj)
		{
			return obj is ExprWithName && eq((ExprWithName) obj);
		}
		public virtual bool eq(ExprWithName obj)
		{
			if (obj == null)
			{
				return false;
			}
			// The same reference counts as equal without comparing fields.
			if ((System.Object) this == (System.Object) obj)
			{
				return true;
			}
			// Both parts must match; the name check runs only if the expressions compare equal.
			return eqExpr(this, obj) && eqName(this, obj);
		}
		/*private*/ /*static*/ private static bool eqExpr(ExprWithName o1, ExprWithName o2)
		{
			genrap.odl.intf.types.expr.ValueExpr e1 = o1.getExpr();
			genrap.odl.intf.types.expr.ValueExpr e2 = o2.getExpr();
			return e1 == null?e2 == null:(e2 != null && e1.eq(e2));
		}
		/*private*/ /*static*/ private static bool eqName(ExprWithName o1, ExprWithName o2)
		{
			System.String e1 = o1.getName();
			System.String e2 = o2.getName();
			return e1 == null?e2 == null:(e2 != null && com.ms.vjsharp.lang.StringImpl.equals(e1, e2));
		}
		public override System.String ToString()
		{
			java.lang.StringBuffer buf;
			buf = new java.lang.StringBuffer();
			buf.append("{");
			buf.append("expr=");
			// The expression is appended as an object, so its own ToString supplies the text.
			buf.append((System.Object) getExpr());
			buf.append(", ");
			buf.append("name=");
			buf.append(getName());
			buf.append("}");
			return buf.ToString();
		}
		public  override int GetHashCode()
		{
			// Computed on the first call only: each field's hash plus its own offset is XORed into
			// TYPE_HASH.
			if (hash == 0)
			{
				int hc;
				hc = TYPE_HASH;
				hc ^= expr.GetHashCode() + - 606070971;
				hc ^= com.ms.vjsharp.lang.StringImpl.hashCode(name) + - 605825061;
				// A computed value of 0 is replaced by TYPE_HASH, because 0 in the cache would
				// force the computation to run again on every call.
				hash = (hc != 0)?hc:TYPE_HASH;
			}
			return hash;
		}
		/*protected*/ public virtual System.Object MemberwiseClone()
		{
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
		    return base.MemberwiseClone();
		}
	}
}
