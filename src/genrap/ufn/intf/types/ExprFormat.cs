/*
 * Pairs an ExprFormatKind with a BreakSymbolFormat in an immutable value where both parts are
 * required. create and the two set methods check for null and return new objects. eq compares both
 * parts with their own eq methods, and GetHashCode caches a mix of both parts' hashes.
 */
namespace genrap.ufn.intf.types
{
	using schema.runtime.err;

	[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class ExprFormat : schema.runtime.datatypes.ImmObject
	{
		private ExprFormat(ExprFormatKind kind, BreakSymbolFormat breakSymbol)
		{
			this.hash = 0;
			this.kind = kind;
			this.breakSymbol = breakSymbol;
		}

		public static ExprFormat create(ExprFormatKind kind, BreakSymbolFormat breakSymbol)
		{
			schema.runtime.err.SchemaException.ensure(kind != null);
			schema.runtime.err.SchemaException.ensure(breakSymbol != null);
			return new ExprFormat(kind, breakSymbol);
		}

		public virtual ExprFormatKind getKind()
		{
			return kind;
		}

		public virtual BreakSymbolFormat getBreakSymbol()
		{
			return breakSymbol;
		}

		/// <summary>
		/// Returns a copy with the new kind and the same break symbol; this object is not changed.
		/// </summary>
		public virtual ExprFormat setKind(ExprFormatKind kind)
		{
			schema.runtime.err.SchemaException.ensure(kind != null);
			return new ExprFormat(kind, breakSymbol);
		}

		public virtual ExprFormat setBreakSymbol(BreakSymbolFormat breakSymbol)
		{
			schema.runtime.err.SchemaException.ensure(breakSymbol != null);
			return new ExprFormat(kind, breakSymbol);
		}

		public override bool Equals(object obj)
		{
			return (obj is ExprFormat) && eq((ExprFormat)obj);
		}

		public virtual bool eq(ExprFormat obj)
		{
			if ((obj == null))
			{
				return false;
			}
			if ((this == obj))
			{
				return true;
			}
			// Both parts must be equal by their own eq; reference identity short-circuits the
			// comparison.
			return (eqKind(this, obj) && eqBreakSymbol(this, obj)) ? true : false;
		}

		private static bool eqKind(ExprFormat o1, ExprFormat o2)
		{
			ExprFormatKind e1 = o1.getKind();
			ExprFormatKind e2 = o2.getKind();
			// Two null kinds count as equal, while a null and a non-null do not.
			return (e1 == null) ? (e2 == null) : ((e2 != null) && e1.eq(e2));
		}

		private static bool eqBreakSymbol(ExprFormat o1, ExprFormat o2)
		{
			BreakSymbolFormat e1 = o1.getBreakSymbol();
			BreakSymbolFormat e2 = o2.getBreakSymbol();
			return (e1 == null) ? (e2 == null) : ((e2 != null) && e1.eq(e2));
		}

		public override string ToString()
		{
			java.lang.StringBuffer buffer = new java.lang.StringBuffer();
			buffer.append("{");
			buffer.append("kind");
			buffer.append("=");
			buffer.append(getKind());
			buffer.append(", ");
			buffer.append("breakSymbol");
			buffer.append("=");
			buffer.append(getBreakSymbol());
			buffer.append("}");
			return buffer.ToString();
		}

		public override int GetHashCode()
		{
			// The hash is cached after the first call. Zero means not computed, and a mix equal to
			// 0 is stored as TYPE_HASH. The parts' hashes are called directly, relying on create
			// having rejected null parts.
			if ((hash == 0))
			{
				int h = TYPE_HASH;
				h ^= kind.GetHashCode() + -605906716;
				h ^= breakSymbol.GetHashCode() + 910608423;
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

		private const int TYPE_HASH = -693211540;

		private int hash;

		private readonly ExprFormatKind kind;

		private readonly BreakSymbolFormat breakSymbol;
	}
}
