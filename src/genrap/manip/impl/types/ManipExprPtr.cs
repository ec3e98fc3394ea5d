/*
 * Wraps a position, a content element pointer and a format expression in one immutable value with
 * value equality. create and the set methods check for nulls and then build a fresh instance, so a
 * held reference never sees a change. eq compares pos first, then the pointer, then the
 * expression, and GetHashCode derives a cached code from the same fields, so equal values hash
 * alike when the field types keep that rule.
 */
using genrap.reportschema.document;
using genrap.reportschema.selAndPtrs;
using java.lang;
using schema.runtime.datatypes;
using schema.runtime.err;
using StringBuffer = java.lang.StringBuffer;

namespace genrap.manip.impl.types
{
	[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class ManipExprPtr : ImmObject
	{
		/// <summary>
		/// Lazily filled hash, where 0 stands for not computed yet.
		/// </summary>
		private int hash;

		private readonly int pos;

		private readonly RSContentElemPtr contentElemPtr;

		private readonly FormatExpr expr;

		private const int TYPE_HASH = 174921112;

		private ManipExprPtr(int pos, RSContentElemPtr contentElemPtr, FormatExpr expr)
		{
			hash = 0;

			this.pos = pos;
			this.contentElemPtr = contentElemPtr;
			this.expr = expr;
		}

		/// <summary>
		/// The pointer and the expression must be non-null, and pos has no range check.
		/// </summary>
		public static ManipExprPtr create(int pos, RSContentElemPtr contentElemPtr, FormatExpr expr)
		{
			SchemaException.ensure(true);
			SchemaException.ensure(contentElemPtr != null);
			SchemaException.ensure(expr != null);
			return new ManipExprPtr(pos, contentElemPtr, expr);
		}

		public virtual int getPos()
		{
			return pos;
		}

		public virtual RSContentElemPtr getContentElemPtr()
		{
			return contentElemPtr;
		}

		public virtual FormatExpr getExpr()
		{
			return expr;
		}

		/// <summary>
		/// Returns a copy with the new position, and the other two references are passed on
		/// unchanged.
		/// </summary>
		public virtual ManipExprPtr setPos(int pos)
		{
			SchemaException.ensure(true);
			return new ManipExprPtr(pos, contentElemPtr, expr);
		}

		public virtual ManipExprPtr setContentElemPtr(RSContentElemPtr contentElemPtr)
		{
			SchemaException.ensure(contentElemPtr != null);
			return new ManipExprPtr(pos, contentElemPtr, expr);
		}

		public virtual ManipExprPtr setExpr(FormatExpr expr)
		{
			SchemaException.ensure(expr != null);
			return new ManipExprPtr(pos, contentElemPtr, expr);
		}

		public override bool Equals(object obj)
		{
			return obj is ManipExprPtr && eq((ManipExprPtr)obj);
		}

		/// <summary>
		/// Null gives false and the same reference gives true, and otherwise all three fields must
		/// match.
		/// </summary>
		public virtual bool eq(ManipExprPtr obj)
		{
			if (obj == null)
			{
				return false;
			}

			if ((object)this == obj)
			{
				return true;
			}

			return eqPos(this, obj) && eqContentElemPtr(this, obj) && eqExpr(this, obj);
		}

		private static bool eqPos(ManipExprPtr o1, ManipExprPtr o2)
		{
			int v1 = o1.getPos();
			int v2 = o2.getPos();
			return v1 == v2;
		}

		private static bool eqContentElemPtr(ManipExprPtr o1, ManipExprPtr o2)
		{
			RSContentElemPtr v1 = o1.getContentElemPtr();
			RSContentElemPtr v2 = o2.getContentElemPtr();
			return v1 == null ? v2 == null : v2 != null && v1.eq(v2);
		}

		private static bool eqExpr(ManipExprPtr o1, ManipExprPtr o2)
		{
			FormatExpr v1 = o1.getExpr();
			FormatExpr v2 = o2.getExpr();
			return v1 == null ? v2 == null : v2 != null && v1.eq(v2);
		}

		public override string ToString()
		{
			StringBuffer sb = new StringBuffer();
			sb.append("{");
			sb.append("pos=");
			sb.append(getPos());
			sb.append(", ");
			sb.append("contentElemPtr=");
			sb.append(getContentElemPtr());
			sb.append(", ");
			sb.append("expr=");
			sb.append(getExpr());
			sb.append("}");
			return sb.ToString();
		}

		/// <summary>
		/// Offsets differ per field, so a given value XORs differently into the result depending on
		/// which field it sits in. A zero result is stored as TYPE_HASH, which keeps the 0 sentinel
		/// meaning not yet computed.
		/// </summary>
		public override int GetHashCode()
		{
			if (hash == 0)
			{
				int r = TYPE_HASH;
				r ^= pos + 1227385604;
				r ^= contentElemPtr.GetHashCode() + 1311236982;
				r ^= expr.GetHashCode() + -606070971;
				hash = r == 0 ? TYPE_HASH : r;
			}

			return hash;
		}

		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		[com.ms.vjsharp.cor.JavaFlags(4227077)]
		public virtual object MemberwiseClone()
		{
			// The shallow copy keeps the same field references and the same cached hash.
			global::com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
