/*
 * Immutable tagged command that holds exactly one of two configuration payloads, a
 * PromptingDialogConfig or an ExpressionWizardConfig. The two static factories are the only way to
 * build one. Callers test the case with an is* method and then read the payload with the matching
 * as* method, which throws on a mismatch. MMConv wraps a sink that takes whole commands (MM) as
 * one with a setter per case (MMIntf), and the reverse, so either kind of receiver can be driven
 * through the other.
 */
using System;

namespace genrap.logic.intf.appliers
{

[com.ms.vjsharp.cor.JavaInterfaces(@"1;schema/runtime/datatypes/ImmObject;")]
public  class DialogConfigCmd : schema.runtime.datatypes.ImmObject
{

private const int TYPE_HASH = 1091301904;
/// <summary>
/// Cached hash, where 0 means not yet computed, so GetHashCode never stores 0.
/// </summary>
private int hash;
/// <summary>
/// Case tag: 0 for a PromptingDialogConfig payload and 1 for an ExpressionWizardConfig payload. The
/// factories set no other value.
/// </summary>
private readonly int variant;
private readonly Object value;

/// <summary>
/// Private so that the tag always matches the payload type. A null payload fails the schema check
/// here.
/// </summary>
private DialogConfigCmd(int variant,Object value)
{
	this.hash = 0;
	schema.runtime.err.SchemaException.ensure(value != null);
	this.variant = variant;
	this.value = value;
}

public static DialogConfigCmd createSetPromptingDialogConfig(genrap.config.PromptingDialogConfig value)
{
	return (new DialogConfigCmd(0,value));
}

public static DialogConfigCmd createSetExpressionWizardConfig(genrap.config.ExpressionWizardConfig value)
{
	return (new DialogConfigCmd(1,value));
}

public virtual bool isSetPromptingDialogConfig()
{
	return (variant == 0);
}

/// <summary>
/// Fails the schema check, instead of doing a wrong-typed cast, when the command holds the other
/// case.
/// </summary>
public virtual genrap.config.PromptingDialogConfig asSetPromptingDialogConfig()
{
	schema.runtime.err.SchemaException.ensure(this.isSetPromptingDialogConfig());
	return (genrap.config.PromptingDialogConfig)value;
}

public virtual bool isSetExpressionWizardConfig()
{
	return (variant == 1);
}

public virtual genrap.config.ExpressionWizardConfig asSetExpressionWizardConfig()
{
	schema.runtime.err.SchemaException.ensure(this.isSetExpressionWizardConfig());
	return (genrap.config.ExpressionWizardConfig)value;
}

public virtual void match()
{
	if (this.isSetPromptingDialogConfig())
	{
	}
	else
	{
		if (this.isSetExpressionWizardConfig())
		{
		}
		else
		{
			throw ocean.common.Err.errM(this);
		}
	}
}

/// <summary>
/// Does the same case test as match, but also reads the payload through the checked accessor for
/// the matching case.
/// </summary>
public virtual void matchUnpack()
{
	if (this.isSetPromptingDialogConfig())
	{
		this.asSetPromptingDialogConfig();
	}
	else
	{
		if (this.isSetExpressionWizardConfig())
		{
			this.asSetExpressionWizardConfig();
		}
		else
		{
			throw ocean.common.Err.errM(this);
		}
	}
}

public override String ToString()
{
	if (this.isSetPromptingDialogConfig())
	{
		return (new java.lang.StringBuffer().append("setPromptingDialogConfig(").append(this.asSetPromptingDialogConfig()).append(")").ToString());
	}
	else
	{
		if (this.isSetExpressionWizardConfig())
		{
			return (new java.lang.StringBuffer().append("setExpressionWizardConfig(").append(this.asSetExpressionWizardConfig()).append(")").ToString());
		}
		else
		{
			throw schema.runtime.err.SchemaException.err();
		}
	}
}

/// <summary>
/// Equal when both tags match and the payloads are equal by their own Equals. The reference check
/// is a shortcut for comparing an instance with itself.
/// </summary>
public virtual bool eq(DialogConfigCmd obj)
{
	if ( obj == null )
	{
		return (false);
	}
	if ( (Object)this == (Object)obj )
	{
		return (true);
	}
	if ( (variant == obj.variant) && ((this.value == null) ? (obj.value == null) : (obj.value != null && this.value.Equals(obj.value))) )
	{
		return (true);
	}
	return (false);
}

public override bool Equals(Object obj)
{
	return ((obj is DialogConfigCmd) && this.eq((DialogConfigCmd)obj));
}

public override int GetHashCode()
{
	if ( hash == 0 )
	{
		// Seeds the hash from the tag. Variant 0 gives 0*(0-79)+1601 = 1601, and variant 1 gives
		// 1*(1-79)+1601 = 1523. The payload hash is then XORed in.
		int h = (variant * (variant - 79) + 1601);
		h = ((value == null) ? h ^ TYPE_HASH : h ^ ((value is String) ? com.ms.vjsharp.lang.StringImpl.hashCode((String)value) : com.ms.vjsharp.lang.ObjectImpl.hashCode(value)));
		// A computed 0 is replaced with TYPE_HASH, so the cache check above does not recompute on
		// every call.
		hash = ((h != 0) ? h : TYPE_HASH);
	}
	return (hash);
}

[com.ms.vjsharp.cor.JavaInterfaces(@"1;genrap/logic/intf/appliers/DialogConfigCmd+MM;")]
[com.ms.vjsharp.cor.JavaFlags(42)]
private class MyMM : MM
{

private readonly MMIntf mm;

public MyMM(MMIntf mm)
{

	this.mm = mm;
}

/// <summary>
/// Dispatches a command to the MMIntf setter for its case and hands over the unwrapped payload.
/// </summary>
public virtual void invoke(DialogConfigCmd cmd)
{
	if (cmd.isSetPromptingDialogConfig())
	{
		mm.setPromptingDialogConfig(cmd.asSetPromptingDialogConfig());
	}
	else
	{
		if (cmd.isSetExpressionWizardConfig())
		{
			mm.setExpressionWizardConfig(cmd.asSetExpressionWizardConfig());
		}
		else
		{
			throw ocean.common.Err.err();
		}
	}
}
}

/// <summary>
/// Turns each setter call into a command built by the matching factory and passes it to the wrapped
/// MM.
/// </summary>
[com.ms.vjsharp.cor.JavaInterfaces(@"1;genrap/logic/intf/appliers/DialogConfigCmd+MMIntf;")]
[com.ms.vjsharp.cor.JavaFlags(42)]
private class MyMMIntf : MMIntf
{

private readonly MM mm;

public MyMMIntf(MM mm)
{

	this.mm = mm;
}

public virtual void setPromptingDialogConfig(genrap.config.PromptingDialogConfig value)
{
	mm.invoke(DialogConfigCmd.createSetPromptingDialogConfig(value));
}

public virtual void setExpressionWizardConfig(genrap.config.ExpressionWizardConfig value)
{
	mm.invoke(DialogConfigCmd.createSetExpressionWizardConfig(value));
}
}

/// <summary>
/// The two wrappers undo each other. asSimple(asIntf(m)).invoke(c) rebuilds a command equal to c
/// and ends in m.invoke.
/// </summary>
[com.ms.vjsharp.cor.JavaFlags(41)]
public class MMConv
{

public static MMIntf asIntf(MM mm)
{
	return (new MyMMIntf(mm));
}

public static MM asSimple(MMIntf mm)
{
	return (new MyMM(mm));
}
}

[com.ms.vjsharp.cor.JavaInterface]
[com.ms.vjsharp.cor.JavaFlags(1545)]
public interface MM
{
	void invoke(DialogConfigCmd cmd);
}

[com.ms.vjsharp.cor.JavaInterface]
[com.ms.vjsharp.cor.JavaFlags(1545)]
public interface MMIntf
{
	void setPromptingDialogConfig(genrap.config.PromptingDialogConfig value);
	void setExpressionWizardConfig(genrap.config.ExpressionWizardConfig value);
}
}
}
