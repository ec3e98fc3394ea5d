/*
 * Models eighteen page-setup commands as one immutable tagged value: a variant code from 0 to 17
 * plus an optional payload. Static factories build each case, and the three cases with no payload
 * reuse shared instances. Each case has an is-test, and each case that carries data has an
 * as-accessor that first ensures the variant matches and then casts the payload. match,
 * matchUnpack and ToString walk the same is-tests in the same order and fail on an unknown code.
 * Equality compares variant and payload, and the hash is computed on first use and cached in the
 * one mutable field.
 */
using System;
using com.ms.vjsharp.cor;
using schema.runtime.@internal.datatypes;
using schema.runtime.datatypes;
using schema.runtime.err;

namespace genrap.ui.appLogic.mgrs.types
{

	
/// <summary>
/// Apart from the hash cache, instances never change after construction, so a single instance can
/// stand for a command wherever it is needed.
/// </summary>
[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
public sealed class PageSetupExtCmd : ImmObject
{
	/// <summary>
	/// Mixed into the hash of the payload-free variants, and used as the hash whenever the computed
	/// value comes out as 0, because 0 marks the cache as empty.
	/// </summary>
	private const int TYPE_HASH = -1698893305;

	/// <summary>
	/// Variants 3, 4 and 17 have no payload and are shared singletons, so two such commands are
	/// normally the same reference and eq returns at its identity check.
	/// </summary>
	private static readonly genrap.ui.appLogic.mgrs.types.PageSetupExtCmd CONST_SETORIENTPORTRAITEXTCMD = new genrap.ui.appLogic.mgrs.types.PageSetupExtCmd(3);

	private static readonly genrap.ui.appLogic.mgrs.types.PageSetupExtCmd CONST_SETORIENTLANDSCAPEEXTCMD = new genrap.ui.appLogic.mgrs.types.PageSetupExtCmd(4);

	private static readonly genrap.ui.appLogic.mgrs.types.PageSetupExtCmd CONST_CLOSEDIALOGEXTCMD = new genrap.ui.appLogic.mgrs.types.PageSetupExtCmd(17);

	/// <summary>
	/// Variant code, 0 to 17 as set by the factories below; the factory and the is-test for a case
	/// must use the same number, or that case becomes unreachable.
	/// </summary>
	private readonly sbyte variant;

	/// <summary>
	/// Payload for the variant: null only for the three shared constants, otherwise non-null, with
	/// flags boxed as java.lang.Boolean because the field holds objects.
	/// </summary>
	private readonly object value;

	/// <summary>
	/// Cached hash; 0 means not yet computed, which is why GetHashCode never stores 0.
	/// </summary>
	private int hash;

	/// <summary>
	/// Used only for the payload-free variants; leaving value null sends eq and GetHashCode down
	/// their null branches.
	/// </summary>
	private PageSetupExtCmd(sbyte variant)
	{
		this.hash = 0;
		this.variant = variant;
		this.value = null;
	}

	private PageSetupExtCmd(sbyte variant, object value)
	{
		this.hash = 0;
		// Rejects a null payload, so a factory passed a null string or object fails here rather
		// than producing a command whose accessor returns null.
		SchemaException.ensure(value != null);
		this.variant = variant;
		this.value = value;
	}

	public static genrap.ui.appLogic.mgrs.types.PageSetupExtCmd createSetFormatExtCmd(genrap.ui.appLogic.mgrs.types.PageFormat value)
	{
		return new genrap.ui.appLogic.mgrs.types.PageSetupExtCmd((sbyte)0, value);
	}

	public static genrap.ui.appLogic.mgrs.types.PageSetupExtCmd createSetWidthExtCmd(string value)
	{
		return new genrap.ui.appLogic.mgrs.types.PageSetupExtCmd((sbyte)1, value);
	}

	public static genrap.ui.appLogic.mgrs.types.PageSetupExtCmd createSetHeightExtCmd(string value)
	{
		return new genrap.ui.appLogic.mgrs.types.PageSetupExtCmd((sbyte)2, value);
	}

	public static genrap.ui.appLogic.mgrs.types.PageSetupExtCmd createSetOrientPortraitExtCmd()
	{
		return genrap.ui.appLogic.mgrs.types.PageSetupExtCmd.CONST_SETORIENTPORTRAITEXTCMD;
	}

	public static genrap.ui.appLogic.mgrs.types.PageSetupExtCmd createSetOrientLandscapeExtCmd()
	{
		return genrap.ui.appLogic.mgrs.types.PageSetupExtCmd.CONST_SETORIENTLANDSCAPEEXTCMD;
	}

	public static genrap.ui.appLogic.mgrs.types.PageSetupExtCmd createSetLeftExtCmd(string value)
	{
		return new genrap.ui.appLogic.mgrs.types.PageSetupExtCmd((sbyte)5, value);
	}

	public static genrap.ui.appLogic.mgrs.types.PageSetupExtCmd createSetRightExtCmd(string value)
	{
		return new genrap.ui.appLogic.mgrs.types.PageSetupExtCmd((sbyte)6, value);
	}

	public static genrap.ui.appLogic.mgrs.types.PageSetupExtCmd createSetTopExtCmd(string value)
	{
		return new genrap.ui.appLogic.mgrs.types.PageSetupExtCmd((sbyte)7, value);
	}

	public static genrap.ui.appLogic.mgrs.types.PageSetupExtCmd createSetBottomExtCmd(string value)
	{
		return new genrap.ui.appLogic.mgrs.types.PageSetupExtCmd((sbyte)8, value);
	}

	public static genrap.ui.appLogic.mgrs.types.PageSetupExtCmd createSetHeaderExtCmd(string value)
	{
		return new genrap.ui.appLogic.mgrs.types.PageSetupExtCmd((sbyte)9, value);
	}

	public static genrap.ui.appLogic.mgrs.types.PageSetupExtCmd createSetFooterExtCmd(string value)
	{
		return new genrap.ui.appLogic.mgrs.types.PageSetupExtCmd((sbyte)10, value);
	}

	public static genrap.ui.appLogic.mgrs.types.PageSetupExtCmd createSetFirstPageExtCmd(bool value)
	{
		// Boxes the flag because value holds objects; asSetFirstPageExtCmd unboxes it with
		// booleanValue.
		return new genrap.ui.appLogic.mgrs.types.PageSetupExtCmd((sbyte)11, new java.lang.Boolean(value));
	}

	public static genrap.ui.appLogic.mgrs.types.PageSetupExtCmd createSetLastPageExtCmd(bool value)
	{
		return new genrap.ui.appLogic.mgrs.types.PageSetupExtCmd((sbyte)12, new java.lang.Boolean(value));
	}

	public static genrap.ui.appLogic.mgrs.types.PageSetupExtCmd createSetDialogHeaderExtCmd(genrap.ui.appLogic.mgrs.types.PageSetupHeader value)
	{
		return new genrap.ui.appLogic.mgrs.types.PageSetupExtCmd((sbyte)13, value);
	}

	public static genrap.ui.appLogic.mgrs.types.PageSetupExtCmd createSetOkEnabledExtCmd(bool value)
	{
		return new genrap.ui.appLogic.mgrs.types.PageSetupExtCmd((sbyte)14, new java.lang.Boolean(value));
	}

	public static genrap.ui.appLogic.mgrs.types.PageSetupExtCmd createSetResultOption(genrap.ui.appLogic.mgrs.types.PageSetupOption value)
	{
		return new genrap.ui.appLogic.mgrs.types.PageSetupExtCmd((sbyte)15, value);
	}

	public static genrap.ui.appLogic.mgrs.types.PageSetupExtCmd createSetFormatsExtCmd(genrap.ui.appLogic.mgrs.types.PageFormatArray value)
	{
		return new genrap.ui.appLogic.mgrs.types.PageSetupExtCmd((sbyte)16, value);
	}

	public static genrap.ui.appLogic.mgrs.types.PageSetupExtCmd createCloseDialogExtCmd()
	{
		return genrap.ui.appLogic.mgrs.types.PageSetupExtCmd.CONST_CLOSEDIALOGEXTCMD;
	}

	/// <summary>
	/// Builds the PageFormat payload through PageFormat.create and wraps it as variant 0.
	/// </summary>
	public static genrap.ui.appLogic.mgrs.types.PageSetupExtCmd mkSetFormatExtCmd(genrap.ui.appLogic.mgrs.types.PageFormatKind kind, string label)
	{
		return createSetFormatExtCmd(genrap.ui.appLogic.mgrs.types.PageFormat.create(kind, label));
	}

	public bool isSetFormatExtCmd()
	{
		return this.variant == 0 ? true : false;
	}

	public genrap.ui.appLogic.mgrs.types.PageFormat asSetFormatExtCmd()
	{
		// Every as-accessor starts with this check, so asking a command for the payload of another
		// case throws instead of returning a wrongly cast value.
		SchemaException.ensure(this.isSetFormatExtCmd());
		return (genrap.ui.appLogic.mgrs.types.PageFormat)this.value;
	}

	public bool isSetWidthExtCmd()
	{
		return this.variant == 1 ? true : false;
	}

	public string asSetWidthExtCmd()
	{
		SchemaException.ensure(this.isSetWidthExtCmd());
        // Converts the stored payload to a string through the runtime helper rather than a direct
        // cast.
        return com.ms.vjsharp.lang.@VerifierFix.genCastToString(this.value);
	}

	public bool isSetHeightExtCmd()
	{
		return this.variant == 2 ? true : false;
	}

	public string asSetHeightExtCmd()
	{
		SchemaException.ensure(this.isSetHeightExtCmd());
        return com.ms.vjsharp.lang.@VerifierFix.genCastToString(this.value);
	}

	public bool isSetOrientPortraitExtCmd()
	{
		return this.variant == 3 ? true : false;
	}

	public bool isSetOrientLandscapeExtCmd()
	{
		return this.variant == 4 ? true : false;
	}

	public bool isSetLeftExtCmd()
	{
		return this.variant == 5 ? true : false;
	}

	public string asSetLeftExtCmd()
	{
		SchemaException.ensure(this.isSetLeftExtCmd());
        return com.ms.vjsharp.lang.@VerifierFix.genCastToString(this.value);
	}

	public bool isSetRightExtCmd()
	{
		return this.variant == 6 ? true : false;
	}

	public string asSetRightExtCmd()
	{
		SchemaException.ensure(this.isSetRightExtCmd());
        return com.ms.vjsharp.lang.@VerifierFix.genCastToString(this.value);
	}

	public bool isSetTopExtCmd()
	{
		return this.variant == 7 ? true : false;
	}

	public string asSetTopExtCmd()
	{
		SchemaException.ensure(this.isSetTopExtCmd());
		return (string)this.value;
	}

	public bool isSetBottomExtCmd()
	{
		return this.variant == 8 ? true : false;
	}

	public string asSetBottomExtCmd()
	{
		SchemaException.ensure(this.isSetBottomExtCmd());
        return com.ms.vjsharp.lang.@VerifierFix.genCastToString(this.value);
	}

	public bool isSetHeaderExtCmd()
	{
		return this.variant == 9 ? true : false;
	}

	public string asSetHeaderExtCmd()
	{
		SchemaException.ensure(this.isSetHeaderExtCmd());
		return (string)this.value;
	}

	public bool isSetFooterExtCmd()
	{
		return this.variant == 10 ? true : false;
	}

	public string asSetFooterExtCmd()
	{
		SchemaException.ensure(this.isSetFooterExtCmd());
        return com.ms.vjsharp.lang.@VerifierFix.genCastToString(this.value);
	}

	public bool isSetFirstPageExtCmd()
	{
		return this.variant == 11 ? true : false;
	}

	public bool asSetFirstPageExtCmd()
	{
		SchemaException.ensure(this.isSetFirstPageExtCmd());
		// Unboxes the java.lang.Boolean stored by createSetFirstPageExtCmd.
		return ((java.lang.Boolean)this.value).booleanValue();
	}

	public bool isSetLastPageExtCmd()
	{
		return this.variant == 12 ? true : false;
	}

	public bool asSetLastPageExtCmd()
	{
		SchemaException.ensure(this.isSetLastPageExtCmd());
		return ((java.lang.Boolean)this.value).booleanValue();
	}

	public bool isSetDialogHeaderExtCmd()
	{
		return this.variant == 13 ? true : false;
	}

	public genrap.ui.appLogic.mgrs.types.PageSetupHeader asSetDialogHeaderExtCmd()
	{
		SchemaException.ensure(this.isSetDialogHeaderExtCmd());
		return (genrap.ui.appLogic.mgrs.types.PageSetupHeader)this.value;
	}

	public bool isSetOkEnabledExtCmd()
	{
		return this.variant == 14 ? true : false;
	}

	public bool asSetOkEnabledExtCmd()
	{
		SchemaException.ensure(this.isSetOkEnabledExtCmd());
		return ((java.lang.Boolean)this.value).booleanValue();
	}

	public bool isSetResultOption()
	{
		return this.variant == 15 ? true : false;
	}

	public genrap.ui.appLogic.mgrs.types.PageSetupOption asSetResultOption()
	{
		SchemaException.ensure(this.isSetResultOption());
		return (genrap.ui.appLogic.mgrs.types.PageSetupOption)this.value;
	}

	public bool isSetFormatsExtCmd()
	{
		return this.variant == 16 ? true : false;
	}

	public genrap.ui.appLogic.mgrs.types.PageFormatArray asSetFormatsExtCmd()
	{
		SchemaException.ensure(this.isSetFormatsExtCmd());
		return (genrap.ui.appLogic.mgrs.types.PageFormatArray)this.value;
	}

	public bool isCloseDialogExtCmd()
	{
		return this.variant == 17 ? true : false;
	}

	public void match()
	{
		// Checks only that the variant is one of the eighteen known codes and reads no payload;
		// every factory here produces a code from 0 to 17, so the throw is reached only for a code
		// outside that range.
		if (!this.isSetFormatExtCmd() && !this.isSetWidthExtCmd() && !this.isSetHeightExtCmd() && !this.isSetOrientPortraitExtCmd() && !this.isSetOrientLandscapeExtCmd() && !this.isSetLeftExtCmd() && !this.isSetRightExtCmd() && !this.isSetTopExtCmd() && !this.isSetBottomExtCmd() && !this.isSetHeaderExtCmd() && !this.isSetFooterExtCmd() && !this.isSetFirstPageExtCmd() && !this.isSetLastPageExtCmd() && !this.isSetDialogHeaderExtCmd() && !this.isSetOkEnabledExtCmd() && !this.isSetResultOption() && !this.isSetFormatsExtCmd() && !this.isCloseDialogExtCmd())
		{
			throw ocean.common.@Err.errM(this);
		}
	}

	public void matchUnpack()
	{
		// Calls the matching accessor for each case that carries data and discards the result, so
		// the call checks both that the variant is known and that the payload casts to its case's
		// type; payload-free cases have empty branches.
		if (this.isSetFormatExtCmd())
		{
			this.asSetFormatExtCmd();
		}
		else if (this.isSetWidthExtCmd())
		{
			this.asSetWidthExtCmd();
		}
		else if (this.isSetHeightExtCmd())
		{
			this.asSetHeightExtCmd();
		}
		else if (this.isSetOrientPortraitExtCmd())
		{
		}
		else if (this.isSetOrientLandscapeExtCmd())
		{
		}
		else if (this.isSetLeftExtCmd())
		{
			this.asSetLeftExtCmd();
		}
		else if (this.isSetRightExtCmd())
		{
			this.asSetRightExtCmd();
		}
		else if (this.isSetTopExtCmd())
		{
			this.asSetTopExtCmd();
		}
		else if (this.isSetBottomExtCmd())
		{
			this.asSetBottomExtCmd();
		}
		else if (this.isSetHeaderExtCmd())
		{
			this.asSetHeaderExtCmd();
		}
		else if (this.isSetFooterExtCmd())
		{
			this.asSetFooterExtCmd();
		}
		else if (this.isSetFirstPageExtCmd())
		{
			this.asSetFirstPageExtCmd();
		}
		else if (this.isSetLastPageExtCmd())
		{
			this.asSetLastPageExtCmd();
		}
		else if (this.isSetDialogHeaderExtCmd())
		{
			this.asSetDialogHeaderExtCmd();
		}
		else if (this.isSetOkEnabledExtCmd())
		{
			this.asSetOkEnabledExtCmd();
		}
		else if (this.isSetResultOption())
		{
			this.asSetResultOption();
		}
		else if (this.isSetFormatsExtCmd())
		{
			this.asSetFormatsExtCmd();
		}
		else if (this.isCloseDialogExtCmd())
		{
		}
		else
		{
			throw ocean.common.@Err.errM(this);
		}
	}

	/// <summary>
	/// Renders the case name, with the payload in parentheses when there is one: a width command
	/// holding "210" prints as setWidthExtCmd(210), and the portrait command as
	/// setOrientPortraitExtCmd.
	/// </summary>
	public override string ToString()
	{
		if (this.isSetFormatExtCmd())
		{
			return new java.lang.StringBuffer().append("setFormatExtCmd(").append(this.asSetFormatExtCmd()).append(")").ToString();
		}
		else if (this.isSetWidthExtCmd())
		{
			return new java.lang.StringBuffer().append("setWidthExtCmd(").append(this.asSetWidthExtCmd()).append(")").ToString();
		}
		else if (this.isSetHeightExtCmd())
		{
			return new java.lang.StringBuffer().append("setHeightExtCmd(").append(this.asSetHeightExtCmd()).append(")").ToString();
		}
		else if (this.isSetOrientPortraitExtCmd())
		{
			return "setOrientPortraitExtCmd";
		}
		else if (this.isSetOrientLandscapeExtCmd())
		{
			return "setOrientLandscapeExtCmd";
		}
		else if (this.isSetLeftExtCmd())
		{
			return new java.lang.StringBuffer().append("setLeftExtCmd(").append(this.asSetLeftExtCmd()).append(")").ToString();
		}
		else if (this.isSetRightExtCmd())
		{
			return new java.lang.StringBuffer().append("setRightExtCmd(").append(this.asSetRightExtCmd()).append(")").ToString();
		}
		else if (this.isSetTopExtCmd())
		{
			return new java.lang.StringBuffer().append("setTopExtCmd(").append(this.asSetTopExtCmd()).append(")").ToString();
		}
		else if (this.isSetBottomExtCmd())
		{
			return new java.lang.StringBuffer().append("setBottomExtCmd(").append(this.asSetBottomExtCmd()).append(")").ToString();
		}
		else if (this.isSetHeaderExtCmd())
		{
			return new java.lang.StringBuffer().append("setHeaderExtCmd(").append(this.asSetHeaderExtCmd()).append(")").ToString();
		}
		else if (this.isSetFooterExtCmd())
		{
			return new java.lang.StringBuffer().append("setFooterExtCmd(").append(this.asSetFooterExtCmd()).append(")").ToString();
		}
		else if (this.isSetFirstPageExtCmd())
		{
			// The bool payload is appended as true or false, giving e.g. setFirstPageExtCmd(true).
			return new java.lang.StringBuffer().append("setFirstPageExtCmd(").append(this.asSetFirstPageExtCmd()).append(")").ToString();
		}
		else if (this.isSetLastPageExtCmd())
		{
			return new java.lang.StringBuffer().append("setLastPageExtCmd(").append(this.asSetLastPageExtCmd()).append(")").ToString();
		}
		else if (this.isSetDialogHeaderExtCmd())
		{
			return new java.lang.StringBuffer().append("setDialogHeaderExtCmd(").append(this.asSetDialogHeaderExtCmd()).append(")").ToString();
		}
		else if (this.isSetOkEnabledExtCmd())
		{
			return new java.lang.StringBuffer().append("setOkEnabledExtCmd(").append(this.asSetOkEnabledExtCmd()).append(")").ToString();
		}
		else if (this.isSetResultOption())
		{
			return new java.lang.StringBuffer().append("setResultOption(").append(this.asSetResultOption()).append(")").ToString();
		}
		else if (this.isSetFormatsExtCmd())
		{
			return new java.lang.StringBuffer().append("setFormatsExtCmd(").append(this.asSetFormatsExtCmd()).append(")").ToString();
		}
		else if (this.isCloseDialogExtCmd())
		{
			return "closeDialogExtCmd";
		}
		else
		{
			// Reached only when the variant is outside 0 to 17; here the error comes from
			// SchemaException.err, whereas match and matchUnpack throw the Err.errM error.
			throw SchemaException.err();
		}
	}

	/// <summary>
	/// Two commands are equal when they share the variant and either both payloads are null or the
	/// payloads are equal by Equals; the identity check settles the shared constants at once.
	/// </summary>
	public bool eq(genrap.ui.appLogic.mgrs.types.PageSetupExtCmd obj)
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
		// Objects of any other type, and null, are unequal without eq being called.
		return obj is genrap.ui.appLogic.mgrs.types.PageSetupExtCmd && this.eq((genrap.ui.appLogic.mgrs.types.PageSetupExtCmd)obj) ? true : false;
	}

	public override int GetHashCode()
	{
		// Computed on the first call and stored; later calls return the cached value.
		if (this.hash == 0)
		{
			// The seed depends only on the variant: variant 0 gives 1601, variant 3 gives 3 * (3 -
			// 79) + 1601 = 1373, and variant 17 gives 17 * (17 - 79) + 1601 = 547.
			int hash = this.variant * (this.variant - 79) + 1601;
			if (this.value != null)
			{
				// String payloads use the Java string hash, so equal text gives equal hashes;
				// other payloads go through ObjectImpl.hashCode.
				hash ^= this.value is string ? com.ms.vjsharp.lang.StringImpl.hashCode((string)this.value) : com.ms.vjsharp.lang.ObjectImpl.hashCode(this.value);
			}
			else
			{
				// Payload-free variants mix in TYPE_HASH instead, so only the seed tells codes 3,
				// 4 and 17 apart.
				hash ^= TYPE_HASH;
			}
			// A result of 0 would look uncomputed and be recalculated on every call, so it is
			// replaced by TYPE_HASH.
			this.hash = hash != 0 ? hash : TYPE_HASH;
		}
		return this.hash;
	}
}


}
