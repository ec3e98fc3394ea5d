/*
 * Tagged value for the kind of an expression error: variant 0 holds a ListingError and variant 1
 * holds a DataErrorInfo. Both factories go through one private constructor that requires a
 * non-null payload. The is and as pairs read the tag and cast value, and each as method checks the
 * tag with SchemaException.ensure before casting. ToString, eq and GetHashCode all branch on the
 * same variant and value fields.
 */
#region Imports

using System;
using ocean.common;
using schema.runtime.datatypes;
using genrap.odl.intf.types.datatypes;

#endregion

namespace genrap.logic.intf.types {

public class ExprErrorKind : ImmObject
{
	private const int TYPE_HASH = 1550530343;
	private int hash = 0;
	private readonly /*final*/ int variant;
	private readonly /*final*/ object value;
	private ExprErrorKind(/*final*/ int variant, /*final*/ object value)
	{
		schema.runtime.err.SchemaException.ensure(value != null);
		this.variant = variant;
		this.value = value;
	}

	public static ExprErrorKind createListing(/*final*/ ListingError value)
	{
		return new ExprErrorKind(0, value);
	}

	public static ExprErrorKind createExpr(/*final*/ DataErrorInfo value)
	{
		return new ExprErrorKind(1, value);
	}

	/// <summary>
	/// Builds the ListingError from a listing string and its DataErrorInfo, then wraps it as the
	/// listing variant.
	/// </summary>
	public static ExprErrorKind mkListing(/*final*/ string listing, /*final*/ DataErrorInfo error)
	{
		return createListing(ListingError.create(listing, error));
	}

	public virtual bool isListing()
	{
		return (variant == 0) ? true : false;
	}

	public virtual ListingError asListing()
	{
		schema.runtime.err.SchemaException.ensure(this.isListing());
		return (ListingError)value;
	}

	public virtual bool isExpr()
	{
		return (variant == 1) ? true : false;
	}

	public virtual DataErrorInfo asExpr()
	{
		schema.runtime.err.SchemaException.ensure(this.isExpr());
		return (DataErrorInfo)value;
	}

	public virtual void match()
	{
		if (this.isListing())
		{
			return;
		}
		else if (this.isExpr())
		{
			return;
		}
		else
		{
			// Reached only for a variant other than 0 or 1, which the factories never create.
			throw Err.errM(this);
		}
	}

	/// <summary>
	/// Unlike match, this calls the as method for the current variant, repeating the tag check and
	/// cast without keeping the result.
	/// </summary>
	public virtual void matchUnpack()
	{
		if (this.isListing())
		{
			asListing();
			return;
		}
		else if (this.isExpr())
		{
			asExpr();
			return;
		}
		else
		{
			throw Err.errM(this);
		}
	}

	public override string ToString()
	{
		if (this.isListing())
		{
			return new System.Text.StringBuilder().Append("listing(").Append(asListing()).Append(")").ToString();
		}
		else if (this.isExpr())
		{
			return new System.Text.StringBuilder().Append("expr(").Append(asExpr()).Append(")").ToString();
		}
		else
		{
			throw schema.runtime.err.SchemaException.err();
		}

	}

	public virtual bool eq(/*final*/ ExprErrorKind obj)
	{
		if (obj == null)
		{
			return false;
		}
		if ((object)this == (object)obj)
		{
			return true;
		}

		// The tag must match first, so a listing and an expr never compare equal.
		if (variant == obj.variant)
		{
			if ((value != null ? value.Equals(obj.value) : (obj.value == null)))
			{
				return true;
			}

		}
		return false;
	}

	public override bool Equals(object obj)
	{
		return ((obj is ExprErrorKind) && this.eq((ExprErrorKind) obj) );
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
				h = h ^ TYPE_HASH;
			}

			// A zero mix is replaced by TYPE_HASH, so the cache is filled once and then reused.
			hash = (h != 0 ? h : TYPE_HASH);
		}
		return hash;
	}
}
}
