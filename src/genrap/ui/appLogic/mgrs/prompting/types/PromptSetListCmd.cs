/*
 * Defines a two-case command over PromptSetList, stored as an int tag with an untyped payload: tag
 * 0 carries a PromptSetFromListCmd (defaultValue), tag 1 a PromptSetDefaultValCmd (newValDefault).
 * Handlers come in two shapes, one method taking a whole command (MMST, NianioFunc) or one method
 * per case (MMIntfST, NianioMMFunc). The converter classes wrap either shape as the other by
 * building or unpacking commands. The Nianio shapes take a PromptSetList and a deliverer and
 * return the next PromptSetList. InvokerST binds such a handler to a mutable current state:
 * commands go in through getIntf or getMMIntf, then getResult and getExternalCmds read the
 * outcome.
 */
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using genrap.odl.intf.types.datatypes;
using java.lang;
using ocean.common;
using schema.runtime.err;

namespace genrap.ui.appLogic.mgrs.prompting.types{

[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
public class PromptSetListCmd:schema.runtime.datatypes.ImmObject
{
	private const int TYPE_HASH = 109101470;

	private int hash;

	/// <summary>
	/// Tag that selects the case: 0 for defaultValue, 1 for newValDefault. Only the two factory
	/// methods set it.
	/// </summary>
	private readonly int variant;

	/// <summary>
	/// Payload whose runtime type matches the tag; the as-accessors cast it only after checking the
	/// tag.
	/// </summary>
	private readonly object value;


/// <summary>
/// Rejects a null payload, so every instance carries a value.
/// </summary>
private PromptSetListCmd(int variant,object value)
{
	this.hash=0;
	SchemaException.ensure(value!=null);
	this.variant=variant;
	this.value=value;
}


public static genrap.ui.appLogic.mgrs.prompting.types.PromptSetListCmd createDefaultValue(genrap.ui.appLogic.mgrs.prompting.types.PromptSetFromListCmd value)
{
	return new genrap.ui.appLogic.mgrs.prompting.types.PromptSetListCmd(0,value);
}


public static genrap.ui.appLogic.mgrs.prompting.types.PromptSetListCmd createNewValDefault(genrap.ui.appLogic.mgrs.prompting.types.PromptSetDefaultValCmd value)
{
	return new genrap.ui.appLogic.mgrs.prompting.types.PromptSetListCmd(1,value);
}


public virtual bool isDefaultValue()
{
	return this.variant==0;
}


public virtual genrap.ui.appLogic.mgrs.prompting.types.PromptSetFromListCmd asDefaultValue()
{
	// Calling this on the other case fails the ensure check before the cast is attempted.
	SchemaException.ensure(this.isDefaultValue());
	return (PromptSetFromListCmd)this.value;
}


public virtual bool isNewValDefault()
{
	return this.variant==1;
}


public virtual genrap.ui.appLogic.mgrs.prompting.types.PromptSetDefaultValCmd asNewValDefault()
{
	SchemaException.ensure(this.isNewValDefault());
	return (PromptSetDefaultValCmd)this.value;
}


/// <summary>
/// Checks only that the tag is one of the two known cases; any other tag raises Err.errM with this
/// command.
/// </summary>
public virtual void match()
{
	if(this.isDefaultValue()){
		return;
	}
	if(this.isNewValDefault()){
		return;
	}
	throw Err.errM((object)this);
}


/// <summary>
/// Like match, but also runs the accessor for the case found. The accessor re-checks the tag and
/// performs the payload cast, and its result is discarded.
/// </summary>
public virtual void matchUnpack()
{
	if(this.isDefaultValue()){
		this.asDefaultValue();
	} else if(this.isNewValDefault()){
		this.asNewValDefault();
	} else{
		throw Err.errM((object)this);
	}
}


/// <summary>
/// Renders as defaultValue(payload) or newValDefault(payload); an unknown tag throws
/// SchemaException.err instead of producing text.
/// </summary>
public override string ToString()
{
	if(this.isDefaultValue()){
		return new StringBuffer().append("defaultValue(").append((object)this.asDefaultValue()).append(")").ToString();
	}
	if(this.isNewValDefault()){
		return new StringBuffer().append("newValDefault(").append((object)this.asNewValDefault()).append(")").ToString();
	}
	throw SchemaException.err();
}


public virtual bool eq(genrap.ui.appLogic.mgrs.prompting.types.PromptSetListCmd obj)
{
	if(obj==null){
		return false;
	}
	if(this==obj){
		return true;
	}
	// Equal only when the tags match and the payloads are equal by their own Equals, so commands
	// of different cases never compare equal.
	if(this.variant==obj.variant&&(this.value==null?obj.value==null:obj.value!=null&&this.value.Equals((object)obj.value))){
		return true;
	}
	return false;
}


public override bool Equals(object obj)
{
	return obj is PromptSetListCmd&&this.eq((PromptSetListCmd)obj);
}


public override int GetHashCode()
{
	if(this.hash==0){
		// The seed depends on the tag alone. Variant 0 gives 0*(0-79)+1601 = 1601 and variant 1
		// gives 1*(1-79)+1601 = 1523, so the two cases start from distinct values before the
		// payload hash is XORed in.
		int h=this.variant*(this.variant-79)+1601;
		if(this.value!=null){
			int j=h;
			object val=this.value;
			// String payloads are hashed via StringImpl.hashCode, all other objects via
			// ObjectImpl.hashCode.
			h=j^(!(val is string)?ObjectImpl.hashCode(val):StringImpl.hashCode((string)val));
		} else{
			h=h^109101470;
		}
		// A result of 0 is replaced by the type constant, so the cached value never equals the
		// not-computed marker.
		this.hash=h!=0?h:109101470;
	}
	return this.hash;
}


[JavaFlags(4227077)]
[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
public virtual object MemberwiseClone()
{
	ObjectImpl.clone(this);
	return base.MemberwiseClone();
}


/// <summary>
/// Converts between the single-method handler MMST and the per-case handler MMIntfST; each wrapper
/// only forwards to the handler it holds.
/// </summary>
[JavaFlags(41)]
public class MMConvST
{

	/// <summary>
	/// Each call on the returned object builds a command for the called case and passes it to
	/// mm.invoke.
	/// </summary>
	public static genrap.ui.appLogic.mgrs.prompting.types.PromptSetListCmd.MMIntfST asIntf(genrap.ui.appLogic.mgrs.prompting.types.PromptSetListCmd.MMST mm)
	{
		return new MMConvST.MyMMIntf(mm);
	}


	/// <summary>
	/// The returned object inspects each command's tag and calls the matching per-case method on
	/// mm. Converting back and forth stacks wrappers rather than unwrapping them.
	/// </summary>
	public static genrap.ui.appLogic.mgrs.prompting.types.PromptSetListCmd.MMST asSimple(genrap.ui.appLogic.mgrs.prompting.types.PromptSetListCmd.MMIntfST mm)
	{
		return new MyMM(mm);
	}

	public MMConvST()
	{
	}


	[JavaFlags(4227077)]
	[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
	public virtual object MemberwiseClone()
	{
		ObjectImpl.clone(this);
		return base.MemberwiseClone();
	}


	[JavaFlags(4227073)]
	public override string ToString()
	{
		return ObjectImpl.jloToString(this);
	}


	[JavaFlags(42)]
	[JavaInterfaces("1;genrap/ui/appLogic/mgrs/prompting/types/PromptSetListCmd+MMST;")]
	private class MyMM:MMST
	{

		public virtual void invoke(genrap.ui.appLogic.mgrs.prompting.types.PromptSetListCmd cmd)
		{
			// Dispatches by tag; a command with neither tag throws Err.err.
			if(cmd.isDefaultValue()){
				mm.defaultValue(cmd.asDefaultValue());
			} else if(cmd.isNewValDefault()){
				mm.newValDefault(cmd.asNewValDefault());
			} else{
				throw Err.err();
			}
		}

		private readonly genrap.ui.appLogic.mgrs.prompting.types.PromptSetListCmd.MMIntfST mm;

		[JavaFlags(4227077)]
		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public virtual object MemberwiseClone()
		{
			ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}


		[JavaFlags(4227073)]
		public override string ToString()
		{
			return ObjectImpl.jloToString(this);
		}


		public MyMM(MMIntfST mm)
		{
			this.mm=mm;
		}
	}


	[JavaInterfaces("1;genrap/ui/appLogic/mgrs/prompting/types/PromptSetListCmd+MMIntfST;")]
	[JavaFlags(42)]
	private class MyMMIntf:MMIntfST
	{

		public virtual void defaultValue(genrap.ui.appLogic.mgrs.prompting.types.PromptSetFromListCmd value)
		{
			mm.invoke(genrap.ui.appLogic.mgrs.prompting.types.PromptSetListCmd.createDefaultValue(value));
		}


		public virtual void newValDefault(genrap.ui.appLogic.mgrs.prompting.types.PromptSetDefaultValCmd value)
		{
			mm.invoke(genrap.ui.appLogic.mgrs.prompting.types.PromptSetListCmd.createNewValDefault(value));
		}

		private readonly genrap.ui.appLogic.mgrs.prompting.types.PromptSetListCmd.MMST mm;

		[JavaFlags(4227077)]
		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public virtual object MemberwiseClone()
		{
			ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}


		[JavaFlags(4227073)]
		public override string ToString()
		{
			return ObjectImpl.jloToString(this);
		}


		public MyMMIntf(MMST mm)
		{
			this.mm=mm;
		}
	}
}


/// <summary>
/// Same conversion as MMConvST, but for the stateful Nianio handlers. State and deliverer pass
/// through unchanged, and the wrapped handler's returned state is returned as is.
/// </summary>
[JavaFlags(41)]
public class NianioConvFunc
{

	public static genrap.ui.appLogic.mgrs.prompting.types.PromptSetListCmd.NianioMMFunc asNianioMMFunc(genrap.ui.appLogic.mgrs.prompting.types.PromptSetListCmd.NianioFunc mm)
	{
		return new MyNianioMMFunc(mm);
	}


	public static genrap.ui.appLogic.mgrs.prompting.types.PromptSetListCmd.NianioFunc asNianioFunc(genrap.ui.appLogic.mgrs.prompting.types.PromptSetListCmd.NianioMMFunc mm)
	{
		return new MyNianioFunc(mm);
	}

	public NianioConvFunc()
	{
	}


	[JavaFlags(4227077)]
	[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
	public virtual object MemberwiseClone()
	{
		ObjectImpl.clone(this);
		return base.MemberwiseClone();
	}


	[JavaFlags(4227073)]
	public override string ToString()
	{
		return ObjectImpl.jloToString(this);
	}


	[JavaFlags(42)]
	[JavaInterfaces("1;genrap/ui/appLogic/mgrs/prompting/types/PromptSetListCmd+NianioMMFunc;")]
	private class MyNianioMMFunc:PromptSetListCmd.NianioMMFunc
	{

		/// <summary>
		/// Wraps the payload as a defaultValue command and returns whatever state the wrapped
		/// NianioFunc produces.
		/// </summary>
		public virtual genrap.ui.appLogic.mgrs.prompting.types.PromptSetList defaultValue(genrap.ui.appLogic.mgrs.prompting.types.PromptSetList state,genrap.ui.appLogic.mgrs.prompting.types.PromptSetFromListCmd value,genrap.ui.appLogic.mgrs.prompting.types.PromptSetListExtCmds.AccIntfFunc deliverer)
		{
			return mm.invoke(state,genrap.ui.appLogic.mgrs.prompting.types.PromptSetListCmd.createDefaultValue(value),deliverer);
		}


		public virtual genrap.ui.appLogic.mgrs.prompting.types.PromptSetList newValDefault(genrap.ui.appLogic.mgrs.prompting.types.PromptSetList state,genrap.ui.appLogic.mgrs.prompting.types.PromptSetDefaultValCmd value,genrap.ui.appLogic.mgrs.prompting.types.PromptSetListExtCmds.AccIntfFunc deliverer)
		{
			return mm.invoke(state,genrap.ui.appLogic.mgrs.prompting.types.PromptSetListCmd.createNewValDefault(value),deliverer);
		}

		private readonly genrap.ui.appLogic.mgrs.prompting.types.PromptSetListCmd.NianioFunc mm;

		[JavaFlags(4227077)]
		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public virtual object MemberwiseClone()
		{
			ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}


		[JavaFlags(4227073)]
		public override string ToString()
		{
			return ObjectImpl.jloToString(this);
		}


		public MyNianioMMFunc(NianioFunc mm)
		{
			this.mm=mm;
		}
	}


	[JavaFlags(42)]
	[JavaInterfaces("1;genrap/ui/appLogic/mgrs/prompting/types/PromptSetListCmd+NianioFunc;")]
	private class MyNianioFunc:NianioFunc
	{

		/// <summary>
		/// Routes by tag to the per-case method; an unknown tag raises Err.errM naming the command.
		/// </summary>
		public virtual genrap.ui.appLogic.mgrs.prompting.types.PromptSetList invoke(genrap.ui.appLogic.mgrs.prompting.types.PromptSetList state,genrap.ui.appLogic.mgrs.prompting.types.PromptSetListCmd cmd,genrap.ui.appLogic.mgrs.prompting.types.PromptSetListExtCmds.AccIntfFunc deliverer)
		{
			if(cmd.isDefaultValue()){
				return mm.defaultValue(state,cmd.asDefaultValue(),deliverer);
			}
			if(cmd.isNewValDefault()){
				return mm.newValDefault(state,cmd.asNewValDefault(),deliverer);
			}
			throw Err.errM((object)cmd);
		}

		private readonly PromptSetListCmd.NianioMMFunc mm;

		[JavaFlags(4227077)]
		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public virtual object MemberwiseClone()
		{
			ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}


		[JavaFlags(4227073)]
		public override string ToString()
		{
			return ObjectImpl.jloToString(this);
		}


		public MyNianioFunc(NianioMMFunc mm)
		{
			this.mm=mm;
		}
	}
}


/// <summary>
/// Drives a NianioFunc/NianioMMFunc pair over a mutable state. Both exposed interfaces write their
/// result back into the same state and share one accumulator passed as the deliverer, so commands
/// sent through either interface see each other's updates in call order.
/// </summary>
[JavaFlags(41)]
public class InvokerST
{
	/// <summary>
	/// Current state, replaced after every command; it starts as the value given to create.
	/// </summary>
	private genrap.ui.appLogic.mgrs.prompting.types.PromptSetList state;

	private readonly genrap.ui.appLogic.mgrs.prompting.types.PromptSetListCmd.MMST mm;

	private readonly genrap.ui.appLogic.mgrs.prompting.types.PromptSetListCmd.MMIntfST mmIntf;

	/// <summary>
	/// Collects the external commands that handlers send through the deliverer; getExternalCmds
	/// returns its accumulated result.
	/// </summary>
	private readonly genrap.ui.appLogic.mgrs.prompting.types.PromptSetListExtCmds.AccST acc;


/// <summary>
/// Given the single-method form, derives the per-case form with NianioConvFunc so both interfaces
/// are available; the other overload does the reverse.
/// </summary>
public static genrap.ui.appLogic.mgrs.prompting.types.PromptSetListCmd.InvokerST create(genrap.ui.appLogic.mgrs.prompting.types.PromptSetList state,genrap.ui.appLogic.mgrs.prompting.types.PromptSetListCmd.NianioFunc func)
{
	return new genrap.ui.appLogic.mgrs.prompting.types.PromptSetListCmd.InvokerST(state,func,PromptSetListCmd.NianioConvFunc.asNianioMMFunc(func));
}


public static genrap.ui.appLogic.mgrs.prompting.types.PromptSetListCmd.InvokerST create(genrap.ui.appLogic.mgrs.prompting.types.PromptSetList state,genrap.ui.appLogic.mgrs.prompting.types.PromptSetListCmd.NianioMMFunc func)
{
	return new genrap.ui.appLogic.mgrs.prompting.types.PromptSetListCmd.InvokerST(state,NianioConvFunc.asNianioFunc(func),func);
}


/// <summary>
/// Both interface objects hold a reference back to this invoker, which is how their calls reach
/// state and acc.
/// </summary>
private InvokerST(genrap.ui.appLogic.mgrs.prompting.types.PromptSetList state,genrap.ui.appLogic.mgrs.prompting.types.PromptSetListCmd.NianioFunc func,genrap.ui.appLogic.mgrs.prompting.types.PromptSetListCmd.NianioMMFunc mmFunc)
{
	this.acc=new PromptSetListExtCmds.AccST();
	this.state=state;
	this.mm=new MyIntf(this,func);
	this.mmIntf=new MyMMIntf(this,mmFunc);
}


/// <summary>
/// Returns the state after all commands sent so far. Read it after the last command, since every
/// later command replaces it.
/// </summary>
public virtual genrap.ui.appLogic.mgrs.prompting.types.PromptSetList getResult(){
	return this.state;
}


public virtual genrap.ui.appLogic.mgrs.prompting.types.PromptSetListCmd.MMST getIntf(){
	return this.mm;
}


public virtual genrap.ui.appLogic.mgrs.prompting.types.PromptSetListCmd.MMIntfST getMMIntf(){
	return this.mmIntf;
}


public virtual genrap.ui.appLogic.mgrs.prompting.types.PromptSetListExtCmds getExternalCmds(){
	return this.acc.getResult();
}


[JavaFlags(4227077)]
[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
public virtual object MemberwiseClone()
{
	ObjectImpl.clone(this);
	return base.MemberwiseClone();
}


[JavaFlags(4227073)]
public override string ToString()
{
	return ObjectImpl.jloToString(this);
}


[JavaFlags(34)]
[JavaInterfaces("1;genrap/ui/appLogic/mgrs/prompting/types/PromptSetListCmd+MMST;")]
[InnerAttribute]
private class MyIntf:MMST
{

	/// <summary>
	/// Passes the current state, the command and the invoker's accumulator to func, then stores the
	/// returned state. If the handler throws, the assignment never runs and the previous state
	/// stays in place.
	/// </summary>
	public virtual void invoke(genrap.ui.appLogic.mgrs.prompting.types.PromptSetListCmd cmd)
	{
		this.invoker.state=this.func.invoke(this.invoker.state,cmd,this.invoker.acc);
	}

	private readonly genrap.ui.appLogic.mgrs.prompting.types.PromptSetListCmd.NianioFunc func;

	[JavaFlags(32770)]
	[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
	private genrap.ui.appLogic.mgrs.prompting.types.PromptSetListCmd.InvokerST invoker;

	[JavaFlags(4227077)]
	[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
	public virtual object MemberwiseClone()
	{
		ObjectImpl.clone(this);
		return base.MemberwiseClone();
	}


	[JavaFlags(4227073)]
	public override string ToString()
	{
		return ObjectImpl.jloToString(this);
	}


	public MyIntf(InvokerST invoker,NianioFunc func)
	{
		if(invoker==null){
			ObjectImpl.getClass(invoker);
		}

		this.invoker=invoker;
		this.func=func;
	}
}


[JavaFlags(34)]
[JavaInterfaces("1;genrap/ui/appLogic/mgrs/prompting/types/PromptSetListCmd+MMIntfST;")]
[InnerAttribute]
private class MyMMIntf:MMIntfST
{

	public virtual void defaultValue(genrap.ui.appLogic.mgrs.prompting.types.PromptSetFromListCmd value)
	{
		// Same state update as MyIntf.invoke, but made through the per-case method of the
		// NianioMMFunc.
		this.invoker.state=this.func.defaultValue(this.invoker.state,value,this.invoker.acc);
	}


	public virtual void newValDefault(genrap.ui.appLogic.mgrs.prompting.types.PromptSetDefaultValCmd value)
	{
		this.invoker.state=this.func.newValDefault(this.invoker.state,value,this.invoker.acc);
	}

	private readonly genrap.ui.appLogic.mgrs.prompting.types.PromptSetListCmd.NianioMMFunc func;

	[JavaFlags(32770)]
	[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
	private genrap.ui.appLogic.mgrs.prompting.types.PromptSetListCmd.InvokerST invoker;

	[JavaFlags(4227077)]
	[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
	public virtual object MemberwiseClone()
	{
		ObjectImpl.clone(this);
		return base.MemberwiseClone();
	}


	[JavaFlags(4227073)]
	public override string ToString()
	{
		return ObjectImpl.jloToString(this);
	}


	public MyMMIntf(InvokerST invoker,NianioMMFunc func)
	{
		if(invoker==null){
			ObjectImpl.getClass(invoker);
		}

		this.invoker=invoker;
		this.func=func;
	}
}
}


/// <summary>
/// Per-case command sink with no return value.
/// </summary>
[JavaInterface]
[JavaFlags(1545)]
public interface MMIntfST{
	void defaultValue(genrap.ui.appLogic.mgrs.prompting.types.PromptSetFromListCmd value);

	void newValDefault(genrap.ui.appLogic.mgrs.prompting.types.PromptSetDefaultValCmd value);
}


/// <summary>
/// Single-method command sink; MMConvST converts it to and from MMIntfST.
/// </summary>
[JavaInterface]
[JavaFlags(1545)]
public interface MMST{
	void invoke(genrap.ui.appLogic.mgrs.prompting.types.PromptSetListCmd cmd);
}


/// <summary>
/// State step: given the current PromptSetList, a command and a deliverer for external commands, it
/// returns the next PromptSetList.
/// </summary>
[JavaInterface]
[JavaFlags(1545)]
public interface NianioFunc{
	genrap.ui.appLogic.mgrs.prompting.types.PromptSetList invoke(genrap.ui.appLogic.mgrs.prompting.types.PromptSetList state,genrap.ui.appLogic.mgrs.prompting.types.PromptSetListCmd cmd,genrap.ui.appLogic.mgrs.prompting.types.PromptSetListExtCmds.AccIntfFunc deliverer);
}


/// <summary>
/// Per-case form of NianioFunc with the same contract of state in, state out.
/// </summary>
[JavaInterface]
[JavaFlags(1545)]
public interface NianioMMFunc{
	genrap.ui.appLogic.mgrs.prompting.types.PromptSetList defaultValue(genrap.ui.appLogic.mgrs.prompting.types.PromptSetList state,genrap.ui.appLogic.mgrs.prompting.types.PromptSetFromListCmd value,genrap.ui.appLogic.mgrs.prompting.types.PromptSetListExtCmds.AccIntfFunc deliverer);

	genrap.ui.appLogic.mgrs.prompting.types.PromptSetList newValDefault(genrap.ui.appLogic.mgrs.prompting.types.PromptSetList state,genrap.ui.appLogic.mgrs.prompting.types.PromptSetDefaultValCmd value,genrap.ui.appLogic.mgrs.prompting.types.PromptSetListExtCmds.AccIntfFunc deliverer);
}
}
}
