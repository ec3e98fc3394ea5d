/*
 * Defines an immutable tagged command value with nine variants, numbered 0 to 8 in the variant
 * field; three of them carry a payload (a string name or a UnionSelectedEntity) and six are shared
 * payload-free singletons. Factory methods build commands, is/as pairs test and read the variant,
 * and equality and hashing combine variant and payload. Nested adapters convert between a single
 * invoke(cmd) handler and a nine-method handler, in both the MM and the state-returning Nianio
 * shapes, by building a command on one side and dispatching on its variant on the other. InvokerST
 * holds a current UnionFirstStepState and a UnionFirstStepExtCmds.AccST; each command fed through
 * either of its interfaces replaces the state with the function's result, and the accumulator
 * gathers external commands for getExternalCmds.
 */
namespace genrap.ui.appLogic.mgrs.types{[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
public class UnionFirstStepCmd:schema.runtime.datatypes.ImmObject{private const int TYPE_HASH=-1883272627;private int hash;
/// <summary>
/// Shared instances for the six payload-free variants, built once in the static constructor; their
/// factories return these same objects, so any two payload-free commands of one variant are the
/// same reference and compare equal through the ReferenceEquals shortcut in eq.
/// </summary>
private static readonly UnionFirstStepCmd CONST_SETDISTINCTCMD;
private static readonly UnionFirstStepCmd CONST_SETALLCMD;
private static readonly UnionFirstStepCmd CONST_ADDBUTTONPRESSEDCMD;
private static readonly UnionFirstStepCmd CONST_ADDALLBUTTONPRESSEDCMD;
private static readonly UnionFirstStepCmd CONST_REMOVEBUTTONPRESSEDCMD;
private static readonly UnionFirstStepCmd CONST_REMOVEALLBUTTONPRESSEDCMD;
/// <summary>
/// Tag from 0 to 8 choosing the command kind: 0 setName, 1 setDistinct, 2 setAll, 3
/// setSelectedAvailable, 4 setSelectedUnion, 5 addButtonPressed, 6 addAllButtonPressed, 7
/// removeButtonPressed, 8 removeAllButtonPressed; every is-method compares against one of these
/// numbers.
/// </summary>
private readonly int variant;
/// <summary>
/// Payload of the command; it stays null for the payload-free variants and is non-null for variants
/// 0, 3 and 4, because those are built only through the two-argument constructor.
/// </summary>
private readonly System.Object value;
/// <summary>
/// Called only from the static constructor for the payload-free variants; hash starts at 0, which
/// GetHashCode reads as "not yet computed".
/// </summary>
private UnionFirstStepCmd(int variant){hash=0;
this.variant=variant;
value=null;
}
private UnionFirstStepCmd(int variant,System.Object value){hash=0;
// A payload variant must have a value, so a null payload fails this SchemaException.ensure check
// before the object is finished; createSetNameCmd(null) ends here.
schema.runtime.err.SchemaException.ensure(value!=null);
this.variant=variant;
this.value=value;
}
/// <summary>
/// Payload variants allocate a new instance on each call, so two commands with equal payloads are
/// distinct objects and rely on eq for equality.
/// </summary>
public static UnionFirstStepCmd createSetNameCmd(System.String value){return new UnionFirstStepCmd(0,value);}
/// <summary>
/// Returns the cached singleton rather than allocating; the remaining payload-free factories below
/// do the same.
/// </summary>
public static UnionFirstStepCmd createSetDistinctCmd(){return CONST_SETDISTINCTCMD;}
public static UnionFirstStepCmd createSetAllCmd(){return CONST_SETALLCMD;}
public static UnionFirstStepCmd createSetSelectedAvailableCmd(UnionSelectedEntity value){return new UnionFirstStepCmd(3,value);}
public static UnionFirstStepCmd createSetSelectedUnionCmd(UnionSelectedEntity value){return new UnionFirstStepCmd(4,value);}
public static UnionFirstStepCmd createAddButtonPressedCmd(){return CONST_ADDBUTTONPRESSEDCMD;}
public static UnionFirstStepCmd createAddAllButtonPressedCmd(){return CONST_ADDALLBUTTONPRESSEDCMD;}
public static UnionFirstStepCmd createRemoveButtonPressedCmd(){return CONST_REMOVEBUTTONPRESSEDCMD;}
public static UnionFirstStepCmd createRemoveAllButtonPressedCmd(){return CONST_REMOVEALLBUTTONPRESSEDCMD;}
public virtual System.Boolean isSetNameCmd(){return variant==0;}
/// <summary>
/// Checks the variant before the cast, so calling an as-accessor on the wrong variant fails in the
/// ensure check instead of returning null or a payload of another type.
/// </summary>
public virtual System.String asSetNameCmd(){schema.runtime.err.SchemaException.ensure(isSetNameCmd());return (System.String)value;}
public virtual System.Boolean isSetDistinctCmd(){return variant==1;}
public virtual System.Boolean isSetAllCmd(){return variant==2;}
public virtual System.Boolean isSetSelectedAvailableCmd(){return variant==3;}
public virtual UnionSelectedEntity asSetSelectedAvailableCmd(){schema.runtime.err.SchemaException.ensure(isSetSelectedAvailableCmd());return (UnionSelectedEntity)value;}
public virtual System.Boolean isSetSelectedUnionCmd(){return variant==4;}
public virtual UnionSelectedEntity asSetSelectedUnionCmd(){schema.runtime.err.SchemaException.ensure(isSetSelectedUnionCmd());return (UnionSelectedEntity)value;}
public virtual System.Boolean isAddButtonPressedCmd(){return variant==5;}
public virtual System.Boolean isAddAllButtonPressedCmd(){return variant==6;}
public virtual System.Boolean isRemoveButtonPressedCmd(){return variant==7;}
public virtual System.Boolean isRemoveAllButtonPressedCmd(){return variant==8;}
/// <summary>
/// Walks the variants in tag order; only a variant outside 0 to 8 reaches the final branch, which
/// throws the exception built by ocean.common.Err.errM.
/// </summary>
public virtual void match(){if(isSetNameCmd()){}
else if(isSetDistinctCmd()){}
else if(isSetAllCmd()){}
else if(isSetSelectedAvailableCmd()){}
else if(isSetSelectedUnionCmd()){}
else if(isAddButtonPressedCmd()){}
else if(isAddAllButtonPressedCmd()){}
else if(isRemoveButtonPressedCmd()){}
else if(isRemoveAllButtonPressedCmd()){}
else throw ocean.common.Err.errM(this);}
/// <summary>
/// Same walk as match, but each payload variant also reads its value through the matching
/// as-accessor, which repeats the variant check.
/// </summary>
public virtual void matchUnpack(){if(isSetNameCmd()){System.String nameValue=asSetNameCmd();{}}
else if(isSetDistinctCmd()){}
else if(isSetAllCmd()){}
else if(isSetSelectedAvailableCmd()){UnionSelectedEntity availableValue=asSetSelectedAvailableCmd();{}}
else if(isSetSelectedUnionCmd()){UnionSelectedEntity unionValue=asSetSelectedUnionCmd();{}}
else if(isAddButtonPressedCmd()){}
else if(isAddAllButtonPressedCmd()){}
else if(isRemoveButtonPressedCmd()){}
else if(isRemoveAllButtonPressedCmd()){}
else throw ocean.common.Err.errM(this);}
/// <summary>
/// Payload variants print their value in parentheses and the others print a bare name; for example
/// createSetNameCmd("a").ToString() gives "setNameCmd(a)". An unknown tag throws
/// SchemaException.err().
/// </summary>
public override System.String ToString(){if(isSetNameCmd())
return "setNameCmd("+this.asSetNameCmd()+")";
else if(isSetDistinctCmd())
return "setDistinctCmd";
else if(isSetAllCmd())
return "setAllCmd";
else if(isSetSelectedAvailableCmd())
return "setSelectedAvailableCmd("+this.asSetSelectedAvailableCmd()+")";
else if(isSetSelectedUnionCmd())
return "setSelectedUnionCmd("+this.asSetSelectedUnionCmd()+")";
else if(isAddButtonPressedCmd())
return "addButtonPressedCmd";
else if(isAddAllButtonPressedCmd())
return "addAllButtonPressedCmd";
else if(isRemoveButtonPressedCmd())
return "removeButtonPressedCmd";
else if(isRemoveAllButtonPressedCmd())
return "removeAllButtonPressedCmd";
else throw schema.runtime.err.SchemaException.err();}
/// <summary>
/// Null is never equal, the same reference always is, and otherwise both the variant and the
/// payload must match. Payloads are compared with Equals, so two separate createSetNameCmd("x")
/// commands are equal, while a setSelectedAvailable and a setSelectedUnion command holding one
/// entity differ by variant.
/// </summary>
public virtual System.Boolean eq(UnionFirstStepCmd obj){if(obj==null)
return false;
else if(System.Object.ReferenceEquals(this,obj))
return true;
else {return this.variant==obj.variant&&(this.value==null?obj.value==null:obj.value!=null&&this.value.Equals(obj.value));}}
/// <summary>
/// Only UnionFirstStepCmd instances can be equal; null and other types give false through the is
/// test before eq is reached.
/// </summary>
public override System.Boolean Equals(System.Object obj)
{return obj is UnionFirstStepCmd&&eq((UnionFirstStepCmd)obj);}
/// <summary>
/// The hash is computed on first use and cached in the hash field, with 0 meaning "not computed".
/// The variant part is variant*(variant-79)+1601; for example variant 1 gives 1*(-78)+1601 = 1523
/// and variant 0 gives 1601, and that value is then XORed with the payload hash or with TYPE_HASH.
/// </summary>
public override System.Int32 GetHashCode(){if(hash==0)
{int mul=this.variant*(this.variant-79)+1601;
{if(this.value!=null){
{System.Object val=this.value;
// String payloads are hashed through StringImpl.hashCode and other payloads through
// ObjectImpl.hashCode; equal payloads must hash alike to keep the contract with eq.
mul^=val is System.String?com.ms.vjsharp.lang.StringImpl.hashCode((System.String)val):com.ms.vjsharp.lang.ObjectImpl.hashCode(val);}
}
else {
// Payload-free variants have nothing to mix in, so they XOR in the fixed TYPE_HASH instead.
mul^=TYPE_HASH;}
}
// A computed value of 0 would be taken as "not computed" and recalculated on every call, so it is
// replaced with TYPE_HASH to keep the cache meaningful.
hash=mul!=0?mul:TYPE_HASH;}
return hash;}
/// <summary>
/// Hides object.MemberwiseClone with a public virtual method that calls ObjectImpl.clone on this
/// and then returns the shallow copy from base.MemberwiseClone; the nested classes below repeat
/// this pattern.
/// </summary>
[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")][com.ms.vjsharp.cor.JavaFlags(4227077)]public new virtual System.Object MemberwiseClone(){com.ms.vjsharp.lang.ObjectImpl.clone(this);
return base.MemberwiseClone();
}
/// <summary>
/// Runs once before first use of the class, so every payload-free factory returns an already-built
/// instance.
/// </summary>
static UnionFirstStepCmd(){CONST_SETDISTINCTCMD=new UnionFirstStepCmd(1);
CONST_SETALLCMD=new UnionFirstStepCmd(2);
CONST_ADDBUTTONPRESSEDCMD=new UnionFirstStepCmd(5);
CONST_ADDALLBUTTONPRESSEDCMD=new UnionFirstStepCmd(6);
CONST_REMOVEBUTTONPRESSEDCMD=new UnionFirstStepCmd(7);
CONST_REMOVEALLBUTTONPRESSEDCMD=new UnionFirstStepCmd(8);
}
/// <summary>
/// Handler shape that receives a whole command and must inspect its variant itself.
/// </summary>
[com.ms.vjsharp.cor.JavaFlags(1545)][com.ms.vjsharp.cor.JavaInterface]public interface MMST{void invoke(UnionFirstStepCmd cmd);
}
/// <summary>
/// Handler shape with one method per variant; payloads arrive already unwrapped, and payload-free
/// variants take no argument.
/// </summary>
[com.ms.vjsharp.cor.JavaFlags(1545)][com.ms.vjsharp.cor.JavaInterface]public interface MMIntfST{void setNameCmd(System.String value);
void setDistinctCmd();
void setAllCmd();
void setSelectedAvailableCmd(UnionSelectedEntity value);
void setSelectedUnionCmd(UnionSelectedEntity value);
void addButtonPressedCmd();
void addAllButtonPressedCmd();
void removeButtonPressedCmd();
void removeAllButtonPressedCmd();
}
/// <summary>
/// asIntf and asSimple wrap a handler of one shape so it can be called as the other; wrapping twice
/// just adds a layer of forwarding, and each call still reaches the innermost handler once.
/// </summary>
[com.ms.vjsharp.cor.JavaFlags(41)]public class MMConvST{public static UnionFirstStepCmd.MMIntfST asIntf(UnionFirstStepCmd.MMST mm){return new UnionFirstStepCmd.MMConvST.MyMMIntf(mm);}
public static UnionFirstStepCmd.MMST asSimple(UnionFirstStepCmd.MMIntfST mm){return new UnionFirstStepCmd.MMConvST.MyMM(mm);}
[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")][com.ms.vjsharp.cor.JavaFlags(4227077)]public new virtual System.Object MemberwiseClone(){com.ms.vjsharp.lang.ObjectImpl.clone(this);
return base.MemberwiseClone();
}
public override System.String ToString(){return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);}
[com.ms.vjsharp.cor.JavaInterfaces("1;genrap/ui/appLogic/mgrs/types/UnionFirstStepCmd+MMST;")]
[com.ms.vjsharp.cor.JavaFlags(42)]
private class MyMM:genrap.ui.appLogic.mgrs.types.UnionFirstStepCmd.MMST{private readonly genrap.ui.appLogic.mgrs.types.UnionFirstStepCmd.MMIntfST mm;
public MyMM(genrap.ui.appLogic.mgrs.types.UnionFirstStepCmd.MMIntfST mm){this.mm=mm;}
/// <summary>
/// Dispatches on the variant to the matching MMIntfST method, unwrapping the payload for variants
/// 0, 3 and 4; an unknown tag throws ocean.common.Err.err().
/// </summary>
public virtual void invoke(UnionFirstStepCmd cmd){if(cmd.isSetNameCmd())
mm.setNameCmd(cmd.asSetNameCmd());
else if(cmd.isSetDistinctCmd())
mm.setDistinctCmd();
else if(cmd.isSetAllCmd())
mm.setAllCmd();
else if(cmd.isSetSelectedAvailableCmd())
mm.setSelectedAvailableCmd(cmd.asSetSelectedAvailableCmd());
else if(cmd.isSetSelectedUnionCmd())
mm.setSelectedUnionCmd(cmd.asSetSelectedUnionCmd());
else if(cmd.isAddButtonPressedCmd())
mm.addButtonPressedCmd();
else if(cmd.isAddAllButtonPressedCmd())
mm.addAllButtonPressedCmd();
else if(cmd.isRemoveButtonPressedCmd())
mm.removeButtonPressedCmd();
else if(cmd.isRemoveAllButtonPressedCmd())
mm.removeAllButtonPressedCmd();
else throw ocean.common.Err.err();}
[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")][com.ms.vjsharp.cor.JavaFlags(4227077)]public new virtual System.Object MemberwiseClone(){com.ms.vjsharp.lang.ObjectImpl.clone(this);
return base.MemberwiseClone();
}
public override System.String ToString(){return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);}
}
[com.ms.vjsharp.cor.JavaInterfaces("1;genrap/ui/appLogic/mgrs/types/UnionFirstStepCmd+MMIntfST;")]
[com.ms.vjsharp.cor.JavaFlags(42)]
private class MyMMIntf:genrap.ui.appLogic.mgrs.types.UnionFirstStepCmd.MMIntfST{private readonly genrap.ui.appLogic.mgrs.types.UnionFirstStepCmd.MMST mm;
public MyMMIntf(genrap.ui.appLogic.mgrs.types.UnionFirstStepCmd.MMST mm){this.mm=mm;}
/// <summary>
/// Each method rebuilds the command from its arguments and forwards it to invoke; payload-free
/// methods pass along the shared singletons, and a null value fails the payload check in the
/// constructor.
/// </summary>
public virtual void setNameCmd(System.String value){mm.invoke(UnionFirstStepCmd.createSetNameCmd(value));}
public virtual void setDistinctCmd(){mm.invoke(UnionFirstStepCmd.createSetDistinctCmd());}
public virtual void setAllCmd(){mm.invoke(UnionFirstStepCmd.createSetAllCmd());}
public virtual void setSelectedAvailableCmd(UnionSelectedEntity value){mm.invoke(UnionFirstStepCmd.createSetSelectedAvailableCmd(value));}
public virtual void setSelectedUnionCmd(UnionSelectedEntity value){mm.invoke(UnionFirstStepCmd.createSetSelectedUnionCmd(value));}
public virtual void addButtonPressedCmd(){mm.invoke(UnionFirstStepCmd.createAddButtonPressedCmd());}
public virtual void addAllButtonPressedCmd(){mm.invoke(UnionFirstStepCmd.createAddAllButtonPressedCmd());}
public virtual void removeButtonPressedCmd(){mm.invoke(UnionFirstStepCmd.createRemoveButtonPressedCmd());}
public virtual void removeAllButtonPressedCmd(){mm.invoke(UnionFirstStepCmd.createRemoveAllButtonPressedCmd());}
[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")][com.ms.vjsharp.cor.JavaFlags(4227077)]public new virtual System.Object MemberwiseClone(){com.ms.vjsharp.lang.ObjectImpl.clone(this);
return base.MemberwiseClone();
}
public override System.String ToString(){return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);}
}
}
/// <summary>
/// State transition function: takes the current state, a command and a deliverer for external
/// commands, and returns the next state.
/// </summary>
[com.ms.vjsharp.cor.JavaFlags(1545)][com.ms.vjsharp.cor.JavaInterface]public interface NianioFunc{UnionFirstStepState invoke(UnionFirstStepState state,UnionFirstStepCmd cmd,UnionFirstStepExtCmds.AccIntfFunc deliverer);
}
/// <summary>
/// Per-variant form of NianioFunc, with payloads passed unwrapped alongside the state and the
/// deliverer.
/// </summary>
[com.ms.vjsharp.cor.JavaFlags(1545)][com.ms.vjsharp.cor.JavaInterface]public interface NianioMMFunc{UnionFirstStepState setNameCmd(UnionFirstStepState state,System.String value,UnionFirstStepExtCmds.AccIntfFunc deliverer);
UnionFirstStepState setDistinctCmd(UnionFirstStepState state,UnionFirstStepExtCmds.AccIntfFunc deliverer);
UnionFirstStepState setAllCmd(UnionFirstStepState state,UnionFirstStepExtCmds.AccIntfFunc deliverer);
UnionFirstStepState setSelectedAvailableCmd(UnionFirstStepState state,UnionSelectedEntity value,UnionFirstStepExtCmds.AccIntfFunc deliverer);
UnionFirstStepState setSelectedUnionCmd(UnionFirstStepState state,UnionSelectedEntity value,UnionFirstStepExtCmds.AccIntfFunc deliverer);
UnionFirstStepState addButtonPressedCmd(UnionFirstStepState state,UnionFirstStepExtCmds.AccIntfFunc deliverer);
UnionFirstStepState addAllButtonPressedCmd(UnionFirstStepState state,UnionFirstStepExtCmds.AccIntfFunc deliverer);
UnionFirstStepState removeButtonPressedCmd(UnionFirstStepState state,UnionFirstStepExtCmds.AccIntfFunc deliverer);
UnionFirstStepState removeAllButtonPressedCmd(UnionFirstStepState state,UnionFirstStepExtCmds.AccIntfFunc deliverer);
}
/// <summary>
/// Converts a state transition function between the single-method and per-variant shapes, in the
/// same way MMConvST does for handlers that return nothing.
/// </summary>
[com.ms.vjsharp.cor.JavaFlags(41)]public class NianioConvFunc{public static UnionFirstStepCmd.NianioMMFunc asNianioMMFunc(UnionFirstStepCmd.NianioFunc mm){return new UnionFirstStepCmd.NianioConvFunc.MyNianioMMFunc(mm);}
public static UnionFirstStepCmd.NianioFunc asNianioFunc(UnionFirstStepCmd.NianioMMFunc mm){return new UnionFirstStepCmd.NianioConvFunc.MyNianioFunc(mm);}
[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")][com.ms.vjsharp.cor.JavaFlags(4227077)]public new virtual System.Object MemberwiseClone(){com.ms.vjsharp.lang.ObjectImpl.clone(this);
return base.MemberwiseClone();
}
public override System.String ToString(){return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);}
[com.ms.vjsharp.cor.JavaInterfaces("1;genrap/ui/appLogic/mgrs/types/UnionFirstStepCmd+NianioMMFunc;")][com.ms.vjsharp.cor.JavaFlags(42)]private class MyNianioMMFunc:genrap.ui.appLogic.mgrs.types.UnionFirstStepCmd.NianioMMFunc{private readonly genrap.ui.appLogic.mgrs.types.UnionFirstStepCmd.NianioFunc mm;
public MyNianioMMFunc(genrap.ui.appLogic.mgrs.types.UnionFirstStepCmd.NianioFunc mm){this.mm=mm;}
/// <summary>
/// Each method wraps its arguments into a command and returns whatever the wrapped NianioFunc
/// produces for that state and deliverer.
/// </summary>
public virtual UnionFirstStepState setNameCmd(UnionFirstStepState state,System.String value,UnionFirstStepExtCmds.AccIntfFunc deliverer){return mm.invoke(state,UnionFirstStepCmd.createSetNameCmd(value),deliverer);}
public virtual UnionFirstStepState setDistinctCmd(UnionFirstStepState state,UnionFirstStepExtCmds.AccIntfFunc deliverer){return mm.invoke(state,UnionFirstStepCmd.createSetDistinctCmd(),deliverer);}
public virtual UnionFirstStepState setAllCmd(UnionFirstStepState state,UnionFirstStepExtCmds.AccIntfFunc deliverer){return mm.invoke(state,UnionFirstStepCmd.createSetAllCmd(),deliverer);}
public virtual UnionFirstStepState setSelectedAvailableCmd(UnionFirstStepState state,UnionSelectedEntity value,UnionFirstStepExtCmds.AccIntfFunc deliverer){return mm.invoke(state,UnionFirstStepCmd.createSetSelectedAvailableCmd(value),deliverer);}
public virtual UnionFirstStepState setSelectedUnionCmd(UnionFirstStepState state,UnionSelectedEntity value,UnionFirstStepExtCmds.AccIntfFunc deliverer){return mm.invoke(state,UnionFirstStepCmd.createSetSelectedUnionCmd(value),deliverer);}
public virtual UnionFirstStepState addButtonPressedCmd(UnionFirstStepState state,UnionFirstStepExtCmds.AccIntfFunc deliverer){return mm.invoke(state,UnionFirstStepCmd.createAddButtonPressedCmd(),deliverer);}
public virtual UnionFirstStepState addAllButtonPressedCmd(UnionFirstStepState state,UnionFirstStepExtCmds.AccIntfFunc deliverer){return mm.invoke(state,UnionFirstStepCmd.createAddAllButtonPressedCmd(),deliverer);}
public virtual UnionFirstStepState removeButtonPressedCmd(UnionFirstStepState state,UnionFirstStepExtCmds.AccIntfFunc deliverer){return mm.invoke(state,UnionFirstStepCmd.createRemoveButtonPressedCmd(),deliverer);}
public virtual UnionFirstStepState removeAllButtonPressedCmd(UnionFirstStepState state,UnionFirstStepExtCmds.AccIntfFunc deliverer){return mm.invoke(state,UnionFirstStepCmd.createRemoveAllButtonPressedCmd(),deliverer);}
[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")][com.ms.vjsharp.cor.JavaFlags(4227077)]public new virtual System.Object MemberwiseClone(){com.ms.vjsharp.lang.ObjectImpl.clone(this);
return base.MemberwiseClone();
}
public override System.String ToString(){return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);}
}
[com.ms.vjsharp.cor.JavaInterfaces("1;genrap/ui/appLogic/mgrs/types/UnionFirstStepCmd+NianioFunc;")][com.ms.vjsharp.cor.JavaFlags(42)]private class MyNianioFunc:genrap.ui.appLogic.mgrs.types.UnionFirstStepCmd.NianioFunc{private readonly genrap.ui.appLogic.mgrs.types.UnionFirstStepCmd.NianioMMFunc mm;
public MyNianioFunc(genrap.ui.appLogic.mgrs.types.UnionFirstStepCmd.NianioMMFunc mm){this.mm=mm;}
/// <summary>
/// Dispatches on the command's variant to the matching NianioMMFunc method, passing state and
/// deliverer through unchanged and returning its result; an unknown tag throws the exception from
/// Err.errM.
/// </summary>
public virtual UnionFirstStepState invoke(UnionFirstStepState state,UnionFirstStepCmd cmd,UnionFirstStepExtCmds.AccIntfFunc deliverer){if(cmd.isSetNameCmd())
return mm.setNameCmd(state,cmd.asSetNameCmd(),deliverer);
else if(cmd.isSetDistinctCmd())
return mm.setDistinctCmd(state,deliverer);
else if(cmd.isSetAllCmd())
return mm.setAllCmd(state,deliverer);
else if(cmd.isSetSelectedAvailableCmd())
return mm.setSelectedAvailableCmd(state,cmd.asSetSelectedAvailableCmd(),deliverer);
else if(cmd.isSetSelectedUnionCmd())
return mm.setSelectedUnionCmd(state,cmd.asSetSelectedUnionCmd(),deliverer);
else if(cmd.isAddButtonPressedCmd())
return mm.addButtonPressedCmd(state,deliverer);
else if(cmd.isAddAllButtonPressedCmd())
return mm.addAllButtonPressedCmd(state,deliverer);
else if(cmd.isRemoveButtonPressedCmd())
return mm.removeButtonPressedCmd(state,deliverer);
else if(cmd.isRemoveAllButtonPressedCmd())
return mm.removeAllButtonPressedCmd(state,deliverer);
else throw ocean.common.Err.errM(cmd);}
[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")][com.ms.vjsharp.cor.JavaFlags(4227077)]public new virtual System.Object MemberwiseClone(){com.ms.vjsharp.lang.ObjectImpl.clone(this);
return base.MemberwiseClone();
}
public override System.String ToString(){return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);}
}
}
/// <summary>
/// Stateful driver for a transition function. Commands are applied one at a time in call order,
/// each seeing the state left by the previous one; getResult then gives the final state and
/// getExternalCmds the accumulated external commands.
/// </summary>
[com.ms.vjsharp.cor.JavaFlags(41)]public class InvokerST{private UnionFirstStepState state;
private readonly UnionFirstStepCmd.MMST mm;
private readonly UnionFirstStepCmd.MMIntfST mmIntf;
private readonly UnionFirstStepExtCmds.AccST acc;
/// <summary>
/// Either create overload accepts one shape of function and converts it to the other, so both
/// getIntf and getMMIntf are usable whichever shape the caller supplied.
/// </summary>
public static UnionFirstStepCmd.InvokerST create(UnionFirstStepState state,UnionFirstStepCmd.NianioFunc func){return new UnionFirstStepCmd.InvokerST(state,func,UnionFirstStepCmd.NianioConvFunc.asNianioMMFunc(func));}
public static UnionFirstStepCmd.InvokerST create(UnionFirstStepState state,UnionFirstStepCmd.NianioMMFunc func){return new UnionFirstStepCmd.InvokerST(state,UnionFirstStepCmd.NianioConvFunc.asNianioFunc(func),func);}
/// <summary>
/// Each invoker gets its own fresh AccST, and both views are bound to this instance, so commands
/// sent through getIntf and getMMIntf update the same state and the same accumulator.
/// </summary>
private InvokerST(UnionFirstStepState state,UnionFirstStepCmd.NianioFunc func,UnionFirstStepCmd.NianioMMFunc mmFunc){acc=new UnionFirstStepExtCmds.AccST();
this.state=state;
mm=new UnionFirstStepCmd.InvokerST.MyIntf(this,func);
mmIntf=new UnionFirstStepCmd.InvokerST.MyMMIntf(this,mmFunc);
}
/// <summary>
/// Returns the state after every command applied so far, or the initial state if none has been
/// applied.
/// </summary>
public virtual UnionFirstStepState getResult(){return state;}
public virtual UnionFirstStepCmd.MMST getIntf(){return mm;}
public virtual UnionFirstStepCmd.MMIntfST getMMIntf(){return mmIntf;}
/// <summary>
/// Reads the accumulator's result; the command functions receive acc as their deliverer.
/// </summary>
public virtual UnionFirstStepExtCmds getExternalCmds(){return acc.getResult();}
[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")][com.ms.vjsharp.cor.JavaFlags(4227077)]public new virtual System.Object MemberwiseClone(){com.ms.vjsharp.lang.ObjectImpl.clone(this);
return base.MemberwiseClone();
}
public override System.String ToString(){return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);}
[com.ms.vjsharp.cor.JavaInterfaces("1;genrap/ui/appLogic/mgrs/types/UnionFirstStepCmd+MMST;")][com.ms.vjsharp.cor.InnerAttribute][com.ms.vjsharp.cor.JavaFlags(34)]private class MyIntf:genrap.ui.appLogic.mgrs.types.UnionFirstStepCmd.MMST{private readonly genrap.ui.appLogic.mgrs.types.UnionFirstStepCmd.NianioFunc func;
private readonly genrap.ui.appLogic.mgrs.types.UnionFirstStepCmd.InvokerST invoker;
public MyIntf(genrap.ui.appLogic.mgrs.types.UnionFirstStepCmd.InvokerST invoker,genrap.ui.appLogic.mgrs.types.UnionFirstStepCmd.NianioFunc func){this.invoker=invoker;
this.func=func;}
/// <summary>
/// The new state is assigned only after func.invoke returns, so if the function throws,
/// invoker.state keeps its previous value; the private state and acc fields are reachable here
/// because MyIntf is nested inside InvokerST.
/// </summary>
public virtual void invoke(UnionFirstStepCmd cmd){invoker.state=func.invoke(invoker.state,cmd,invoker.acc);}
[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")][com.ms.vjsharp.cor.JavaFlags(4227077)]public new virtual System.Object MemberwiseClone(){com.ms.vjsharp.lang.ObjectImpl.clone(this);
return base.MemberwiseClone();
}
public override System.String ToString(){return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);}
}
[com.ms.vjsharp.cor.JavaInterfaces("1;genrap/ui/appLogic/mgrs/types/UnionFirstStepCmd+MMIntfST;")][com.ms.vjsharp.cor.InnerAttribute][com.ms.vjsharp.cor.JavaFlags(34)]private class MyMMIntf:genrap.ui.appLogic.mgrs.types.UnionFirstStepCmd.MMIntfST{private readonly genrap.ui.appLogic.mgrs.types.UnionFirstStepCmd.NianioMMFunc func;
private readonly genrap.ui.appLogic.mgrs.types.UnionFirstStepCmd.InvokerST invoker;
public MyMMIntf(genrap.ui.appLogic.mgrs.types.UnionFirstStepCmd.InvokerST invoker,genrap.ui.appLogic.mgrs.types.UnionFirstStepCmd.NianioMMFunc func){this.invoker=invoker;
this.func=func;}
/// <summary>
/// Same state update as MyIntf.invoke, but it calls the per-variant function method directly
/// instead of building a command first.
/// </summary>
public virtual void setNameCmd(System.String value){invoker.state=func.setNameCmd(invoker.state,value,invoker.acc);}
public virtual void setDistinctCmd(){invoker.state=func.setDistinctCmd(invoker.state,invoker.acc);}
public virtual void setAllCmd(){invoker.state=func.setAllCmd(invoker.state,invoker.acc);}
public virtual void setSelectedAvailableCmd(UnionSelectedEntity value){invoker.state=func.setSelectedAvailableCmd(invoker.state,value,invoker.acc);}
public virtual void setSelectedUnionCmd(UnionSelectedEntity value){invoker.state=func.setSelectedUnionCmd(invoker.state,value,invoker.acc);}
public virtual void addButtonPressedCmd(){invoker.state=func.addButtonPressedCmd(invoker.state,invoker.acc);}
public virtual void addAllButtonPressedCmd(){invoker.state=func.addAllButtonPressedCmd(invoker.state,invoker.acc);}
public virtual void removeButtonPressedCmd(){invoker.state=func.removeButtonPressedCmd(invoker.state,invoker.acc);}
public virtual void removeAllButtonPressedCmd(){invoker.state=func.removeAllButtonPressedCmd(invoker.state,invoker.acc);}
[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")][com.ms.vjsharp.cor.JavaFlags(4227077)]public new virtual System.Object MemberwiseClone(){com.ms.vjsharp.lang.ObjectImpl.clone(this);
return base.MemberwiseClone();
}
public override System.String ToString(){return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);}
}
}
}
}
