/*
 * Describes one expression error by its expression text, an integer ix, an ExprErrorType and an
 * optional EnvStack. create requires the text and the type to be non-null but accepts a null
 * stack. The set methods copy every field into a new instance with one value replaced, so a
 * descriptor never changes after construction. eq compares all four fields and treats two null
 * stacks as equal. GetHashCode caches a mix of the same fields. ExprCorrectOption wraps these
 * descriptors as its error payload.
 */
#region Imports

using System.Text;
using schema.runtime.datatypes;
using genrap.odl.intf.types.query;

#endregion

namespace genrap.logic.intf.types {

public class ExprErrorDescr : ImmObject
{
	private const int TYPE_HASH = 815221454;

	private int hash = 0;

	private readonly /*final*/ string expr;

	/// <summary>
	/// stackOrNullOrNull is passed through unchecked; it is the one field allowed to be null.
	/// </summary>
	public static ExprErrorDescr create(/*final*/ string expr, /*final*/ int ix, /*final*/ ExprErrorType errType, /*final*/ EnvStack stackOrNullOrNull)
	{
		schema.runtime.err.SchemaException.ensure(expr != null);
		schema.runtime.err.SchemaException.ensure(true);
		schema.runtime.err.SchemaException.ensure(errType != null);
		return new ExprErrorDescr(expr, ix, errType, stackOrNullOrNull);
	}

	public virtual string getExpr()
	{
		return expr;
	}

	public virtual int getIx()
	{
		return ix;
	}

	public virtual ExprErrorType getErrType()
	{
		return errType;
	}

	/// <summary>
	/// Returns null when no stack was recorded.
	/// </summary>
	public virtual EnvStack tryGetStackOrNull()
	{
		return stackOrNull;
	}

	public virtual ExprErrorDescr setExpr(/*final*/ string expr)
	{
		schema.runtime.err.SchemaException.ensure(expr != null);
		return new ExprErrorDescr(expr, ix, errType, stackOrNull);
	}

	public virtual ExprErrorDescr setIx(/*final*/ int ix)
	{
		schema.runtime.err.SchemaException.ensure(true);
		return new ExprErrorDescr(expr, ix, errType, stackOrNull);
	}

	public virtual ExprErrorDescr setErrType(/*final*/ ExprErrorType errType)
	{
		schema.runtime.err.SchemaException.ensure(errType != null);
		return new ExprErrorDescr(expr, ix, errType, stackOrNull);
	}

	/// <summary>
	/// There is no check here, so passing null yields a copy with no stack.
	/// </summary>
	public virtual ExprErrorDescr setStackOrNull(/*final*/ EnvStack stackOrNullOrNull)
	{
		return new ExprErrorDescr(expr, ix, errType, stackOrNullOrNull);
	}

	public override bool Equals(object obj)
	{
		return ((obj is ExprErrorDescr) && this.eq((ExprErrorDescr) obj) );
	}

	public virtual bool eq(/*final*/ ExprErrorDescr obj)
	{
		if (obj == null)
		{
			return false;
		}
		if ((object)this == (object)obj)
		{
			return true;
		}
		return (eqExpr(this, obj) && 
	    eqIx(this, obj) && 
	    eqErrType(this, obj) && 
	    eqStackOrNull(this, obj));
	}

	private static bool eqExpr(/*final*/ ExprErrorDescr o1, /*final*/ ExprErrorDescr o2)
	{
		string x1 = o1.getExpr(), x2 = o2.getExpr();

		return ((x1==null)?(x2==null):(x2!=null&&x1.Equals(x2)));
	}

	private static bool eqIx(/*final*/ ExprErrorDescr o1, /*final*/ ExprErrorDescr o2)
	{
		// ix is a plain int, so equality is a direct value comparison.
		int x1 = o1.getIx(), x2 = o2.getIx();
		return (x1==x2);
	}

	private static bool eqErrType(/*final*/ ExprErrorDescr o1, /*final*/ ExprErrorDescr o2)
	{
		ExprErrorType x1 = o1.getErrType(), x2 = o2.getErrType();

		return ((x1==null)?(x2==null):(x2!=null&&x1.eq(x2)));
	}

	private static bool eqStackOrNull(/*final*/ ExprErrorDescr o1, /*final*/ ExprErrorDescr o2)
	{
		EnvStack x1 = o1.tryGetStackOrNull(), x2 = o2.tryGetStackOrNull();

		// Null on both sides counts as a match; null on only one side does not.
		return ((x1==null)?(x2==null):(x2!=null&&x1.eq(x2)));
	}


	public override string ToString()
	{

		/*final*/ System.Text.StringBuilder s = new System.Text.StringBuilder();
		s.Append("{");
		s.Append("expr=");
		s.Append(getExpr());
		s.Append(", ");
		s.Append("ix=");
		s.Append(getIx());
		s.Append(", ");
		s.Append("errType=");
		s.Append(getErrType());
		s.Append(", ");
		s.Append("stackOrNull=");
		// The ?? writes the text null for a missing stack, and the cast to object lets EnvStack
		// and string share the operator.
		s.Append((object)tryGetStackOrNull() ?? "null");
		s.Append("}");
		return s.ToString();
	}

	public override int GetHashCode()
	{
		if (hash == 0)
		{
			/*final*/ int h = TYPE_HASH;
			h = h ^ (com.ms.vjsharp.lang.StringImpl.hashCode(expr) + -606070971);

			// ix enters as a plain sum, and in the default unchecked context a large ix wraps
			// around instead of throwing.
			h = h ^ (ix + -1345880449);

			h = h ^ (errType.GetHashCode() + 411513583);

			// A missing stack contributes only the offset, so a null stack and a stack whose hash
			// is 0 mix in the same term, 0 + 2037796706.
			h = h ^ (stackOrNull != null ? stackOrNull.GetHashCode() + 2037796706 : 2037796706);

			// A zero result is swapped for TYPE_HASH so that the hash field never holds the empty
			// marker after a computation.
			hash = (h != 0 ? h : TYPE_HASH);
		}
		return hash;
	}

	private readonly /*final*/ int ix;

	private readonly /*final*/ ExprErrorType errType;

	private readonly /*final*/ EnvStack stackOrNull;

	private ExprErrorDescr(string expr, int ix, ExprErrorType errType, EnvStack stackOrNull)
	{
		this.expr = expr;
		this.ix = ix;
		this.errType = errType;
		this.stackOrNull = stackOrNull;
	}
}
}
