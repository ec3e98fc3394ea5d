/*
 * Holds one argument of a filter operation as an immutable record of an ArgType, a string value
 * and an ArgumentKind, all required to be non-null. create and the three set methods check their
 * input with SchemaException.ensure and return new records, leaving the original unchanged. eq
 * compares field by field, and Equals wraps it. GetHashCode mixes the three fields once and caches
 * the result.
 */
namespace genrap.ui.appLogic.filter.types
{
	[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class FilterExprOpArg : schema.runtime.datatypes.ImmObject
	{
		private const int TYPE_HASH = 1819924232;

		/// <summary>
		/// Cached hash, with 0 meaning not yet computed; all three fields are readonly, so the
		/// cached value stays valid.
		/// </summary>
		private int hash;

		private readonly ArgType argType;

		private readonly string value;

		private readonly ArgumentKind kind;

		private FilterExprOpArg(ArgType argType, string value, ArgumentKind kind) : base()
		{
			this.hash = 0;
			this.argType = argType;
			this.value = value;
			this.kind = kind;
		}

		/// <summary>
		/// GetHashCode depends on these checks, as it reads argType, value and kind without a null
		/// test.
		/// </summary>
		public static FilterExprOpArg create(ArgType argType, string value, ArgumentKind kind)
		{
			bool tmp = argType != null;
			schema.runtime.err.SchemaException.ensure(tmp);
			bool tmp1 = value != null;
			schema.runtime.err.SchemaException.ensure(tmp1);
			bool tmp2 = kind != null;
			schema.runtime.err.SchemaException.ensure(tmp2);
			return new FilterExprOpArg(argType, value, kind);
		}

		public virtual ArgType getArgType()
		{
			return this.argType;
		}

		public virtual string getValue()
		{
			return this.value;
		}

		public virtual ArgumentKind getKind()
		{
			return this.kind;
		}

		public virtual FilterExprOpArg setArgType(ArgType argType)
		{
			bool tmp = argType != null;
			schema.runtime.err.SchemaException.ensure(tmp);
			return new FilterExprOpArg(argType, this.value, this.kind);
		}

		/// <summary>
		/// Replaces only the value; argType and kind carry over, and the new record starts with an
		/// uncomputed hash.
		/// </summary>
		public virtual FilterExprOpArg setValue(string value)
		{
			bool tmp = value != null;
			schema.runtime.err.SchemaException.ensure(tmp);
			return new FilterExprOpArg(this.argType, value, this.kind);
		}

		public virtual FilterExprOpArg setKind(ArgumentKind kind)
		{
			bool tmp = kind != null;
			schema.runtime.err.SchemaException.ensure(tmp);
			return new FilterExprOpArg(this.argType, this.value, kind);
		}

		public override bool Equals(object obj)
		{
			bool tmp = obj is FilterExprOpArg;
			if (tmp)
			{
				bool tmp1 = this.eq((FilterExprOpArg)obj);
				if (tmp1)
				{
					return true;
				}
				else
				{
					return false;
				}
			}
			else
			{
				return false;
			}
		}

		public virtual bool eq(FilterExprOpArg obj)
		{
			if (obj == null)
			{
				return false;
			}
			bool tmp = this == obj;
			// The same reference short-circuits. Otherwise argType, value and kind must all match,
			// compared in that order and stopping at the first mismatch.
			return tmp || FilterExprOpArg.eqArgType(this, obj) && FilterExprOpArg.eqValue(this, obj) && FilterExprOpArg.eqKind(this, obj);
		}

		private static bool eqArgType(FilterExprOpArg o1, FilterExprOpArg o2)
		{
			genrap.ui.appLogic.filter.types.ArgType f1 = o1.getArgType();
			genrap.ui.appLogic.filter.types.ArgType f2 = o2.getArgType();
			if (f1 == null)
			{
				return f2 == null;
			}
			else if (f2 != null)
			{
				return f1.eq(f2);
			}
			else
			{
				return false;
			}
		}

		/// <summary>
		/// The value text is compared through the J# string helper rather than by reference, so
		/// equal text held in different string objects matches.
		/// </summary>
		private static bool eqValue(FilterExprOpArg o1, FilterExprOpArg o2)
		{
			string f1 = o1.getValue();
			string f2 = o2.getValue();
			if (f1 == null)
			{
				return f2 == null;
			}
			else if (f2 != null)
			{
				return com.ms.vjsharp.lang.StringImpl.equals(f1, f2);
			}
			else
			{
				return false;
			}
		}

		private static bool eqKind(FilterExprOpArg o1, FilterExprOpArg o2)
		{
			genrap.ui.appLogic.filter.types.ArgumentKind f1 = o1.getKind();
			genrap.ui.appLogic.filter.types.ArgumentKind f2 = o2.getKind();
			if (f1 == null)
			{
				return f2 == null;
			}
			else if (f2 != null)
			{
				return f1.eq(f2);
			}
			else
			{
				return false;
			}
		}

		/// <summary>
		/// Gives text such as {argType=..., value=..., kind=...} using each field's own string
		/// form.
		/// </summary>
		public override string ToString()
		{
			java.lang.StringBuffer tmp = new java.lang.StringBuffer();
			java.lang.StringBuffer sb = tmp;
			sb.append("{");
			sb.append("argType=");
			sb.append(this.getArgType());
			sb.append(", ");
			sb.append("value=");
			sb.append(this.getValue());
			sb.append(", ");
			sb.append("kind=");
			sb.append(this.getKind());
			sb.append("}");
			return sb.ToString();
		}

		public override int GetHashCode()
		{
			// Seeds with the type constant and XORs in each field hash plus a distinct offset, so
			// two fields with equal hashes don't cancel. A result of exactly 0 is swapped for the
			// seed, so the value isn't recomputed on every call.
			int tmp = this.hash;
			if (tmp == 0)
			{
				int tmp1 = 1819924232;
				int tmp2 = tmp1;
				FilterExprOpArg t = this;
				tmp2 ^= t.argType.GetHashCode() + 1146307424;
				tmp2 ^= com.ms.vjsharp.lang.StringImpl.hashCode(t.value) + -1593319903;
				tmp2 ^= t.kind.GetHashCode() + -605906716;
				this.hash = tmp2 == 0 ? 1819924232 : tmp2;
			}
			return this.hash;
		}

		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		[com.ms.vjsharp.cor.JavaFlags(4227077)]
		public virtual object MemberwiseClone()
		{
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}

	}
}
