/*
 * Holds an immutable triple of a DataType, a PromptSetDefaultValState and a PromptSetFromList.
 * create and the setter that replaces each field require that field to be non-null. Setters return
 * a new instance that carries the other two fields over, so an update never alters an existing
 * object. PromptSetListCmd's invoker threads this value through its command handlers as the state.
 * Equality compares all three fields through their eq methods, and the hash is computed once and
 * then cached.
 */
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using genrap.odl.intf.types.datatypes;
using java.lang;
using ocean.common;
using schema.runtime.err;

namespace genrap.ui.appLogic.mgrs.prompting.types{

[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
public class PromptSetList:schema.runtime.datatypes.ImmObject
{
	private const int TYPE_HASH = 1375385084;

	/// <summary>
	/// Lazy hash cache; 0 marks it as not yet computed. A new instance made by a setter starts at 0
	/// again, so it never inherits a stale hash.
	/// </summary>
	private int hash;

	private readonly genrap.odl.intf.types.datatypes.DataType type;

	private readonly genrap.ui.appLogic.mgrs.prompting.types.PromptSetDefaultValState newValDefault;

	private readonly genrap.ui.appLogic.mgrs.prompting.types.PromptSetFromList defaultValue;


/// <summary>
/// Stores the arguments without validation; create and the setters ensure they are non-null before
/// calling it.
/// </summary>
private PromptSetList(genrap.odl.intf.types.datatypes.DataType type,genrap.ui.appLogic.mgrs.prompting.types.PromptSetDefaultValState newValDefault,genrap.ui.appLogic.mgrs.prompting.types.PromptSetFromList defaultValue)
{
	this.hash=0;
	this.type=type;
	this.newValDefault=newValDefault;
	this.defaultValue=defaultValue;
}


/// <summary>
/// Entry point for building instances; a null argument fails SchemaException.ensure before any
/// object is made.
/// </summary>
public static genrap.ui.appLogic.mgrs.prompting.types.PromptSetList create(genrap.odl.intf.types.datatypes.DataType type,genrap.ui.appLogic.mgrs.prompting.types.PromptSetDefaultValState newValDefault,genrap.ui.appLogic.mgrs.prompting.types.PromptSetFromList defaultValue)
{
	SchemaException.ensure(type!=null);
	SchemaException.ensure(newValDefault!=null);
	SchemaException.ensure(defaultValue!=null);
	return new genrap.ui.appLogic.mgrs.prompting.types.PromptSetList(type,newValDefault,defaultValue);
}


public virtual genrap.odl.intf.types.datatypes.DataType getType(){
	return this.type;
}


public virtual genrap.ui.appLogic.mgrs.prompting.types.PromptSetDefaultValState getNewValDefault(){
	return this.newValDefault;
}


public virtual genrap.ui.appLogic.mgrs.prompting.types.PromptSetFromList getDefaultValue(){
	return this.defaultValue;
}


public virtual genrap.ui.appLogic.mgrs.prompting.types.PromptSetList setType(genrap.odl.intf.types.datatypes.DataType type)
{
	SchemaException.ensure(type!=null);
	return new genrap.ui.appLogic.mgrs.prompting.types.PromptSetList(type,this.newValDefault,this.defaultValue);
}


public virtual genrap.ui.appLogic.mgrs.prompting.types.PromptSetList setNewValDefault(genrap.ui.appLogic.mgrs.prompting.types.PromptSetDefaultValState newValDefault)
{
	SchemaException.ensure(newValDefault!=null);
	return new genrap.ui.appLogic.mgrs.prompting.types.PromptSetList(this.type,newValDefault,this.defaultValue);
}


public virtual genrap.ui.appLogic.mgrs.prompting.types.PromptSetList setDefaultValue(genrap.ui.appLogic.mgrs.prompting.types.PromptSetFromList defaultValue)
{
	SchemaException.ensure(defaultValue!=null);
	return new genrap.ui.appLogic.mgrs.prompting.types.PromptSetList(this.type,this.newValDefault,defaultValue);
}


public override bool Equals(object obj)
{
	return obj is PromptSetList&&this.eq((PromptSetList)obj);
}


public virtual bool eq(PromptSetList obj)
{
	if(obj==null){
		return false;
	}
	if(this==obj){
		return true;
	}
	// Short-circuits in field order, so the later eq calls are skipped once an earlier field
	// differs.
	return genrap.ui.appLogic.mgrs.prompting.types.PromptSetList.eqType(this,obj)&&genrap.ui.appLogic.mgrs.prompting.types.PromptSetList.eqNewValDefault(this,obj)&&genrap.ui.appLogic.mgrs.prompting.types.PromptSetList.eqDefaultValue(this,obj);
}


private static bool eqType(genrap.ui.appLogic.mgrs.prompting.types.PromptSetList o1,genrap.ui.appLogic.mgrs.prompting.types.PromptSetList o2)
{
	genrap.odl.intf.types.datatypes.DataType p1=o1.getType();
	genrap.odl.intf.types.datatypes.DataType p2=o2.getType();
	// Null-tolerant comparison: two nulls are equal, exactly one null is not, and otherwise
	// DataType.eq decides.
	return p1==null?p2==null:p2!=null&&p1.eq(p2);
}


private static bool eqNewValDefault(genrap.ui.appLogic.mgrs.prompting.types.PromptSetList o1,genrap.ui.appLogic.mgrs.prompting.types.PromptSetList o2)
{
	genrap.ui.appLogic.mgrs.prompting.types.PromptSetDefaultValState p1=o1.getNewValDefault();
	genrap.ui.appLogic.mgrs.prompting.types.PromptSetDefaultValState p2=o2.getNewValDefault();
	return p1==null?p2==null:p2!=null&&p1.eq(p2);
}


private static bool eqDefaultValue(genrap.ui.appLogic.mgrs.prompting.types.PromptSetList o1,genrap.ui.appLogic.mgrs.prompting.types.PromptSetList o2)
{
	genrap.ui.appLogic.mgrs.prompting.types.PromptSetFromList p1=o1.getDefaultValue();
	genrap.ui.appLogic.mgrs.prompting.types.PromptSetFromList p2=o2.getDefaultValue();
	return p1==null?p2==null:p2!=null&&p1.eq(p2);
}


public override string ToString()
{
	// Output looks like {type=..., newValDefault=..., defaultValue=...}, using each field's own
	// string form.
	StringBuffer buffer=new StringBuffer();
	buffer.append("{");
	buffer.append("type=");
	buffer.append((object)this.getType());
	buffer.append(", ");
	buffer.append("newValDefault=");
	buffer.append((object)this.getNewValDefault());
	buffer.append(", ");
	buffer.append("defaultValue=");
	buffer.append((object)this.getDefaultValue());
	buffer.append("}");
	return buffer.ToString();
}


public override int GetHashCode()
{
	// Each step computes h ^ (field hash + constant), since + binds before ^. The cache assignment
	// swaps a final 0 for the seed, which keeps 0 reserved for the not-computed state.
	if(this.hash==0){
		int h=1375385084;
		h=h^this.type.GetHashCode()+-605623158;
		h=h^this.newValDefault.GetHashCode()+-604820912;
		h=h^this.defaultValue.GetHashCode()+907843840;
		this.hash=h!=0?h:1375385084;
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
}
}
