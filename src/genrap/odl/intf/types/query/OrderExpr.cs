/*
 * Holds a ValueExpr and a boolean ascending flag as one immutable value. Instances are made by
 * create and changed only by set methods that return new instances. Two instances are equal when
 * their expressions match under ValueExpr.eq and their flags are identical. The hash code combines
 * both fields once and caches the result, relying on create and setExpr having checked the
 * expression for null.
 */
using System;
using schema.runtime.datatypes;
using schema.runtime.err;
using com.ms.vjsharp.lang;
using genrap.odl.intf.types.expr;
using java.lang;
namespace genrap.odl.intf.types.query
{
	[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class OrderExpr : schema.runtime.datatypes.ImmObject
	{
		private static readonly int TYPE_HASH = 1611955779;
		private int hash;
		private readonly genrap.odl.intf.types.expr.ValueExpr expr;
		/// <summary>
		/// A plain bool, so it needs no null handling and is compared with ==.
		/// </summary>
		private readonly bool ascending;
		private OrderExpr(genrap.odl.intf.types.expr.ValueExpr expr, bool ascending) : base()
		{
			this.hash = 0;
			this.expr = expr;
			this.ascending = ascending;
		}
		public static genrap.odl.intf.types.query.OrderExpr create(genrap.odl.intf.types.expr.ValueExpr expr, bool ascending)
		{
			// The expression is required, because GetHashCode calls its GetHashCode directly.
			schema.runtime.err.SchemaException.ensure((expr) != null);
			schema.runtime.err.SchemaException.ensure(true);
			return new genrap.odl.intf.types.query.OrderExpr(expr, ascending);
		}
		public virtual genrap.odl.intf.types.expr.ValueExpr getExpr()
		{
			return expr;
		}
		public virtual bool getAscending()
		{
			return ascending;
		}
		public virtual genrap.odl.intf.types.query.OrderExpr setExpr(genrap.odl.intf.types.expr.ValueExpr expr)
		{
			schema.runtime.err.SchemaException.ensure((expr) != null);
			return new genrap.odl.intf.types.query.OrderExpr(expr, ascending);
		}
		public virtual genrap.odl.intf.types.query.OrderExpr setAscending(bool ascending)
		{
			schema.runtime.err.SchemaException.ensure(true);
			// Keeps the current expression and replaces only the flag.
			return new genrap.odl.intf.types.query.OrderExpr(this.expr, ascending);
		}
		public override bool Equals(System.Object obj)
		{
			return ((obj is genrap.odl.intf.types.query.OrderExpr) && eq((genrap.odl.intf.types.query.OrderExpr)obj));
		}
		public virtual bool eq(genrap.odl.intf.types.query.OrderExpr obj)
		{
			if ((object)obj == null)
			{
				return false;
			}
			if ((object)this == (object)obj)
			{
				return true;
			}
			return (((eqExpr(this, obj)) && (eqAscending(this, obj))));
		}
		private static bool eqExpr(genrap.odl.intf.types.query.OrderExpr o1, genrap.odl.intf.types.query.OrderExpr o2)
		{
			genrap.odl.intf.types.expr.ValueExpr v1 = o1.getExpr();
			genrap.odl.intf.types.expr.ValueExpr v2 = o2.getExpr();
			// Two nulls count as equal and a null against a non-null as unequal; otherwise
			// ValueExpr's eq decides.
			if ((object)v1 == null)
			{
				if ((object)v2 != null)
				{
					return false;
				}
			}
			else if ((object)v2 == null || !v1.eq(v2))
			{
				return false;
			}
			return true;
		}
		private static bool eqAscending(genrap.odl.intf.types.query.OrderExpr o1, genrap.odl.intf.types.query.OrderExpr o2)
		{
			bool v1 = o1.getAscending();
			bool v2 = o2.getAscending();
			return ((v1 == v2));
		}
		public override System.String ToString()
		{
			System.Text.StringBuilder buf = new System.Text.StringBuilder();
			buf.Append("{");
			buf.Append("expr=");
			buf.Append((this.getExpr()));
			buf.Append(", ");
			buf.Append("ascending=");
			// The flag is written as lowercase true or false, so the output reads like {expr=...,
			// ascending=true}.
			buf.Append((this.getAscending() ? "true" : "false"));
			buf.Append("}");
			return buf.ToString();
		}
		public override int GetHashCode()
		{
			if (this.hash == 0)
			{
				int hash_l = TYPE_HASH;
				// Computes hash_l ^ (expr hash + constant), since + binds tighter than ^;
				// unchecked permits wrap-around.
				hash_l = unchecked(hash_l ^ expr.GetHashCode() + -606070971);
				// The flag picks one of two different constants to XOR in, so opposite flags move
				// the mixed value differently.
				hash_l = unchecked(hash_l ^ ((!ascending) ? -758789001 : 758789000));
				// A zero result is stored as TYPE_HASH, keeping zero free to mean not computed.
				this.hash = ((hash_l) != 0) ? hash_l : TYPE_HASH;
			}
			return this.hash;
		}
		[com.ms.vjsharp.cor.JavaFlags(4227077)]
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public virtual System.Object MemberwiseClone()
		{
			// Calls the runtime clone hook, then returns the base class's shallow copy;
			// CloneNotSupportedException is the declared exception.
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
