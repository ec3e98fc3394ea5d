/*
 * Holds an immutable pair of a PromptingDefValConst and an identifier string. create and both
 * setters require the values to be non-null. Each setter returns a new instance with one field
 * replaced and leaves the receiver untouched, so an instance never changes once built. Equality
 * compares both fields by value, and GetHashCode computes a combined hash once and caches it in
 * the only mutable field.
 */
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using java.lang;
using ocean.common;
using schema.runtime.err;
using genrap.odl.intf.types.datatypes;

namespace genrap.ui.appLogic.mgrs.prompting.types{

[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
public class PromptSetLangConst:schema.runtime.datatypes.ImmObject
{
	private const int TYPE_HASH = 195059575;

	/// <summary>
	/// Cached hash; 0 means not yet computed, which GetHashCode relies on.
	/// </summary>
	private int hash;

	private readonly genrap.ui.appLogic.mgrs.prompting.types.PromptingDefValConst defVal;

	private readonly string forExprIdent;


/// <summary>
/// Performs no null checks itself; create and the setters ensure both arguments are non-null before
/// calling it.
/// </summary>
private PromptSetLangConst(genrap.ui.appLogic.mgrs.prompting.types.PromptingDefValConst defVal,string forExprIdent)
{
	this.hash=0;
	this.defVal=defVal;
	this.forExprIdent=forExprIdent;
}


public static genrap.ui.appLogic.mgrs.prompting.types.PromptSetLangConst create(genrap.ui.appLogic.mgrs.prompting.types.PromptingDefValConst defVal,string forExprIdent)
{
	SchemaException.ensure(defVal!=null);
	SchemaException.ensure(forExprIdent!=null);
	return new genrap.ui.appLogic.mgrs.prompting.types.PromptSetLangConst(defVal,forExprIdent);
}


public virtual genrap.ui.appLogic.mgrs.prompting.types.PromptingDefValConst getDefVal(){
	return this.defVal;
}


public virtual string getForExprIdent(){
	return this.forExprIdent;
}


public virtual genrap.ui.appLogic.mgrs.prompting.types.PromptSetLangConst setDefVal(genrap.ui.appLogic.mgrs.prompting.types.PromptingDefValConst defVal)
{
	SchemaException.ensure(defVal!=null);
	return new genrap.ui.appLogic.mgrs.prompting.types.PromptSetLangConst(defVal,this.forExprIdent);
}


public virtual genrap.ui.appLogic.mgrs.prompting.types.PromptSetLangConst setForExprIdent(string forExprIdent)
{
	SchemaException.ensure(forExprIdent!=null);
	return new genrap.ui.appLogic.mgrs.prompting.types.PromptSetLangConst(defVal,forExprIdent);
}


public override bool Equals(object obj)
{
	return obj is PromptSetLangConst&&this.eq((PromptSetLangConst)obj);
}


public virtual bool eq(PromptSetLangConst obj)
{
	if(obj==null){
		return false;
	}
	if(this==obj){
		return true;
	}
	return genrap.ui.appLogic.mgrs.prompting.types.PromptSetLangConst.eqDefVal(this,obj)&&genrap.ui.appLogic.mgrs.prompting.types.PromptSetLangConst.eqForExprIdent(this,obj);
}


private static bool eqDefVal(genrap.ui.appLogic.mgrs.prompting.types.PromptSetLangConst o1,genrap.ui.appLogic.mgrs.prompting.types.PromptSetLangConst o2)
{
	genrap.ui.appLogic.mgrs.prompting.types.PromptingDefValConst p1=o1.getDefVal();
	genrap.ui.appLogic.mgrs.prompting.types.PromptingDefValConst p2=o2.getDefVal();
	// Two nulls count as equal, exactly one null does not, and otherwise PromptingDefValConst.eq
	// decides.
	return p1==null?p2==null:p2!=null&&p1.eq(p2);
}


private static bool eqForExprIdent(genrap.ui.appLogic.mgrs.prompting.types.PromptSetLangConst o1,genrap.ui.appLogic.mgrs.prompting.types.PromptSetLangConst o2)
{
	string p1=o1.getForExprIdent();
	string p2=o2.getForExprIdent();
	return p1==null?p2==null:p2!=null&&StringImpl.equals(p1,(object)p2);
}


public override string ToString()
{
	// Produces text of the form {defVal=..., forExprIdent=...}, using each field's own string
	// form.
	StringBuffer buffer=new StringBuffer();
	buffer.append("{");
	buffer.append("defVal=");
	buffer.append((object)this.getDefVal());
	buffer.append(", ");
	buffer.append("forExprIdent=");
	buffer.append(this.getForExprIdent());
	buffer.append("}");
	return buffer.ToString();
}


public override int GetHashCode()
{
	// Because + binds tighter than ^, each step XORs h with (field hash + constant). If the final
	// result is exactly 0 the seed is stored instead, so a computed 0 is never mistaken for the
	// not-yet-computed marker, which would trigger recomputation on every call.
	if(this.hash==0){
		int h=195059575;
		h=h^this.defVal.GetHashCode()+1634851372;
		h=h^StringImpl.hashCode(this.forExprIdent)+1501617026;
		this.hash=h!=0?h:195059575;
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
