/*
 * Represents a page-setup header as an immutable tagged value with two cases. The normal case has
 * no payload and is served as one shared constant; the error case carries a non-null
 * PageSetupError. It is the payload of PageSetupExtCmd.createSetDialogHeaderExtCmd and follows the
 * same layout of tests, accessor, matching, equality and cached hash as that class.
 */
using System;
using com.ms.vjsharp.cor;
using schema.runtime.@internal.datatypes;
using schema.runtime.datatypes;
using schema.runtime.err;

namespace genrap.ui.appLogic.mgrs.types
{

	
[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
public sealed class PageSetupHeader : ImmObject
{
	private const int TYPE_HASH = -1631087301;

	/// <summary>
	/// Single shared instance for the normal case, so normal headers compare equal at the identity
	/// check.
	/// </summary>
	private static readonly genrap.ui.appLogic.mgrs.types.PageSetupHeader CONST_NORMAL = new genrap.ui.appLogic.mgrs.types.PageSetupHeader(0);

	private readonly sbyte variant;

	private readonly object value;

	private int hash;

	private PageSetupHeader(sbyte variant)
	{
		this.hash = 0;
		this.variant = variant;
		this.value = null;
	}

	private PageSetupHeader(sbyte variant, object value)
	{
		this.hash = 0;
		SchemaException.ensure(value != null);
		this.variant = variant;
		this.value = value;
	}

	public static genrap.ui.appLogic.mgrs.types.PageSetupHeader createNormal()
	{
		return genrap.ui.appLogic.mgrs.types.PageSetupHeader.CONST_NORMAL;
	}

	public static genrap.ui.appLogic.mgrs.types.PageSetupHeader createError(genrap.ui.appLogic.mgrs.types.PageSetupError value)
	{
		return new genrap.ui.appLogic.mgrs.types.PageSetupHeader((sbyte)1, value);
	}

	public bool isNormal()
	{
		return this.variant == 0 ? true : false;
	}

	public bool isError()
	{
		return this.variant == 1 ? true : false;
	}

	public genrap.ui.appLogic.mgrs.types.PageSetupError asError()
	{
		// Throws when called on the normal header, which has no error payload.
		SchemaException.ensure(this.isError());
		return (genrap.ui.appLogic.mgrs.types.PageSetupError)this.value;
	}

	public void match()
	{
		if (!this.isNormal() && !this.isError())
		{
			throw ocean.common.@Err.errM(this);
		}
	}

	public void matchUnpack()
	{
		if (this.isNormal())
		{
		}
		else if (this.isError())
		{
			this.asError();
		}
		else
		{
			throw ocean.common.@Err.errM(this);
		}
	}

	public override string ToString()
	{
		if (this.isNormal())
		{
			return "normal";
		}
		else if (this.isError())
		{
			// Prints error(...) with the payload's own string form inside; the normal case prints
			// as the bare word normal.
			return new java.lang.StringBuffer().append("error(").append(this.asError()).append(")").ToString();
		}
		else
		{
			throw SchemaException.err();
		}
	}

	public bool eq(genrap.ui.appLogic.mgrs.types.PageSetupHeader obj)
	{
		if (obj == null)
		{
			return false;
		}
		else if (this == obj)
		{
			return true;
		}
		else if (this.variant == obj.variant && (this.value == null ? obj.value == null : obj.value != null && this.value.Equals(obj.value)))
		{
			return true;
		}
		else
		{
			return false;
		}
	}

	public override bool Equals(object obj)
	{
		return obj is genrap.ui.appLogic.mgrs.types.PageSetupHeader && this.eq((genrap.ui.appLogic.mgrs.types.PageSetupHeader)obj) ? true : false;
	}

	public override int GetHashCode()
	{
		if (this.hash == 0)
		{
			// Normal (variant 0) seeds 1601 and mixes in TYPE_HASH; error (variant 1) seeds 1 * (1
			// - 79) + 1601 = 1523 and mixes in the payload's hash.
			int hash = this.variant * (this.variant - 79) + 1601;
			if (this.value != null)
			{
				hash ^= this.value is string ? com.ms.vjsharp.lang.StringImpl.hashCode((string)this.value) : com.ms.vjsharp.lang.ObjectImpl.hashCode(this.value);
			}
			else
			{
				hash ^= TYPE_HASH;
			}
			// 0 is kept as the not-yet-computed marker, so a zero result is replaced by TYPE_HASH.
			this.hash = hash != 0 ? hash : TYPE_HASH;
		}
		return this.hash;
	}
}

}
