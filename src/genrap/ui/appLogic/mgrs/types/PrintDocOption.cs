/*
 * Represents either a PrintDoc or none as a two-variant value: variant 0 holds a non-null PrintDoc
 * in value and variant 1 holds null. createNone always returns the one shared CONST_NONE, while
 * createPrintDoc builds a new instance on each call. Callers test with isPrintDoc or isNone before
 * calling asPrintDoc, which fails for none.
 */
using System;
using schema.runtime.err;
using com.ms.vjsharp.lang;
using com.ms.vjsharp.util;
using com.ms.vjsharp;
using schema.runtime.datatypes;
using schema.runtime;

namespace genrap.ui.appLogic.mgrs.types {

public class PrintDocOption : ImmObject
{
		private const int TYPE_HASH = 236526528;
	private int hash;
	/// <summary>
	/// Shared none instance returned by createNone.
	/// </summary>
	private static readonly genrap.ui.appLogic.mgrs.types.PrintDocOption CONST_NONE = new PrintDocOption(1);
	private readonly int variant;
	private readonly Object  value;
	private PrintDocOption(int variant)
	{
		hash = 0;
		this.variant = variant;
		value = null;
	}
	/// <summary>
	/// Rejects a null value, so createPrintDoc(null) fails instead of producing a PrintDoc variant
	/// with no document.
	/// </summary>
	private PrintDocOption(int variant, Object  value)
	{
		hash = 0;
		SchemaException.ensure(value != null);
		this.variant = variant;
		this.value = value;
	}
	public static genrap.ui.appLogic.mgrs.types.PrintDocOption createPrintDoc(genrap.renderschema.PrintDoc  value)
	{
		return new PrintDocOption(0, value);
	}
	public static genrap.ui.appLogic.mgrs.types.PrintDocOption createNone()
	{
		return CONST_NONE;
	}
	public virtual bool isPrintDoc()
	{
		return variant == 0;
	}
	public virtual genrap.renderschema.PrintDoc asPrintDoc()
	{
		SchemaException.ensure(isPrintDoc());
		return (genrap.renderschema.PrintDoc) value;
	}
	public virtual bool isNone()
	{
		return variant == 1;
	}
	/// <summary>
	/// match and matchUnpack only check that the variant is one of the two and return nothing; any
	/// other variant raises the error built by ocean.common.Err.errM.
	/// </summary>
	public virtual void match()
	{
		if (isPrintDoc())
		{
			return;
		}
		if (isNone())
		{
			return;
		}
		throw ocean.common.Err.errM(this);
	}
	public virtual void matchUnpack()
	{
		if (isPrintDoc())
		{
			asPrintDoc();
			return;
		}
		if (isNone())
		{
			return;
		}
		throw ocean.common.Err.errM(this);
	}
	public override String ToString()
	{
		if (isPrintDoc())
		{
			return "printDoc(" + asPrintDoc() + ")";
		}
		if (isNone())
		{
			return "none";
		}
		throw SchemaException.err();
	}
	public virtual bool eq(genrap.ui.appLogic.mgrs.types.PrintDocOption  obj)
	{
		if (obj == null)
			return false;
		if ((Object) this == (Object) obj)
			return true;
		// Equal when the variants match and the held values are equal by Equals; two none values
		// both hold null and so are equal.
		return variant == obj.variant && (value == null ? obj.value == null : obj.value != null && value.Equals(obj.value));
	}
	public override bool Equals(Object  obj)
	{
		return obj is genrap.ui.appLogic.mgrs.types.PrintDocOption && eq((genrap.ui.appLogic.mgrs.types.PrintDocOption) obj);
	}
	public override int GetHashCode()
	{
		if (hash == 0)
		{
			// Variant 0 starts from 1601 and variant 1 from 1*(1-79)+1601 = 1523; a PrintDoc's
			// hash is XORed in, while none XORs in TYPE_HASH.
			int t = variant * (variant - 79) + 1601;
			if (value != null)
			{
				t = t ^ (value is String ? StringImpl.hashCode((String) value) : ObjectImpl.hashCode(value));
			}
			else
			{
				t = t ^ TYPE_HASH;
			}
			hash = t == 0 ? TYPE_HASH : t;
		}
		return hash;
	}
	public virtual Object  MemberwiseClone()
	{
		ObjectImpl.clone(this);
		return base.MemberwiseClone();
	}

}
}
