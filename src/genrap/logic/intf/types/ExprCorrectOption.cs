/*
 * Result of checking an expression: either ok with no payload, or error carrying an
 * ExprErrorDescr. The tag is held in variant (0 for ok, 1 for error) and the payload in value. The
 * ok case is one shared instance built in the static constructor, while each error is a new object
 * whose payload must be non-null. Callers test with isOk or isError and read the payload with
 * asError, which checks the tag first.
 */
#region Imports

using System;
using ocean.common;
using schema.runtime.datatypes;

#endregion

namespace genrap.logic.intf.types {

public class ExprCorrectOption : ImmObject
{
	private const int TYPE_HASH = 1751052650;
	private int hash = 0;
	private readonly /*final*/ int variant;
	private readonly /*final*/ object value;
	/// <summary>
	/// The only ok instance; createOk returns it, so any two ok results are the same reference.
	/// </summary>
	private static readonly ExprCorrectOption CONST_OK;

	static ExprCorrectOption()
	{
		{
		CONST_OK = new ExprCorrectOption(0);
		}
	}

	/// <summary>
	/// Payload-free constructor, used only for the ok variant.
	/// </summary>
	private ExprCorrectOption(/*final*/ int variant)
	{
		this.variant = variant;
		this.value = null;
	}

	private ExprCorrectOption(/*final*/ int variant, /*final*/ object value)
	{
		schema.runtime.err.SchemaException.ensure(value != null);
		this.variant = variant;
		this.value = value;
	}

	public static ExprCorrectOption createOk()
	{
		return CONST_OK;
	}

	public static ExprCorrectOption createError(/*final*/ ExprErrorDescr value)
	{
		return new ExprCorrectOption(1, value);
	}

	/// <summary>
	/// Builds the ExprErrorDescr from its parts and wraps it as an error; the stack argument may be
	/// null.
	/// </summary>
	public static ExprCorrectOption mkError(/*final*/ string expr, /*final*/ int ix, /*final*/ ExprErrorType errType, /*final*/ genrap.odl.intf.types.query.EnvStack stackOrNullOrNull)
	{
		return createError(ExprErrorDescr.create(expr, ix, errType, stackOrNullOrNull));
	}

	public virtual bool isOk()
	{
		return (variant == 0) ? true : false;
	}

	public virtual bool isError()
	{
		return (variant == 1) ? true : false;
	}

	public virtual ExprErrorDescr asError()
	{
		schema.runtime.err.SchemaException.ensure(this.isError());
		return (ExprErrorDescr)value;
	}

	public virtual void match()
	{
		if (this.isOk())
		{
			return;
		}
		else if (this.isError())
		{
			return;
		}
		else
		{
			// Reached only if variant is neither 0 nor 1, which neither factory produces.
			throw Err.errM(this);
		}
	}

	public virtual void matchUnpack()
	{
		if (this.isOk())
		{
			return;
		}
		else if (this.isError())
		{
			asError();
			return;
		}
		else
		{
			throw Err.errM(this);
		}
	}

	public override string ToString()
	{
		if (this.isOk())
		{
			return "ok";
		}
		else if (this.isError())
		{
			return new System.Text.StringBuilder().Append("error(").Append(asError()).Append(")").ToString();
		}
		else
		{
			throw schema.runtime.err.SchemaException.err();
		}

	}

	public virtual bool eq(/*final*/ ExprCorrectOption obj)
	{
		if (obj == null)
		{
			return false;
		}
		if ((object)this == (object)obj)
		{
			return true;
		}

		if (variant == obj.variant)
		{
			// Payloads compare through Equals, which for ExprErrorDescr forwards to its
			// field-by-field eq.
			if ((value != null ? value.Equals(obj.value) : (obj.value == null)))
			{
				return true;
			}

		}
		return false;
	}

	public override bool Equals(object obj)
	{
		return ((obj is ExprCorrectOption) && this.eq((ExprCorrectOption) obj) );
	}

	public override int GetHashCode()
	{
		if (hash == 0)
		{
			/*final*/ int h = variant * (variant - 79) + 1601;
			if (value != null)
			{
				h = h ^ (!(value is String) ? value.GetHashCode() : com.ms.vjsharp.lang.StringImpl.hashCode((string)value));
			}
			else
			{
				// Only the ok variant has a null value here, since the error constructor requires
				// one.
				h = h ^ TYPE_HASH;
			}

			hash = (h != 0 ? h : TYPE_HASH);
		}
		return hash;
	}
}
}
