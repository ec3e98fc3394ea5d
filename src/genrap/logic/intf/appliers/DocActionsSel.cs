/*
 * Immutable record of five independent boolean document-action choices. create builds one from all
 * five flags, and each set* method returns a new instance with one flag replaced, leaving the
 * receiver unchanged. Equality compares all five flags through per-field helpers. The hash is
 * built lazily from per-flag constants and cached, so it agrees with that equality.
 */
using System;

namespace genrap.logic.intf.appliers
{

[com.ms.vjsharp.cor.JavaInterfaces(@"1;schema/runtime/datatypes/ImmObject;")]
public  class DocActionsSel : schema.runtime.datatypes.ImmObject
{

private const int TYPE_HASH = 713451861;
/// <summary>
/// Cached hash, where 0 marks not yet computed.
/// </summary>
private int hash;
private readonly bool associateWithUfn;
private readonly bool offline;
private readonly bool saveODDLInUfn;
private readonly bool saveServerPasswdInGrs;
private readonly bool saveServerPasswdInUfn;

/// <summary>
/// Private. Instances come from create, or from a set* method that copies the other four flags.
/// </summary>
private DocActionsSel(bool associateWithUfn,bool offline,bool saveODDLInUfn,bool saveServerPasswdInGrs,bool saveServerPasswdInUfn)
{
	this.hash = 0;
	this.associateWithUfn = associateWithUfn;
	this.offline = offline;
	this.saveODDLInUfn = saveODDLInUfn;
	this.saveServerPasswdInGrs = saveServerPasswdInGrs;
	this.saveServerPasswdInUfn = saveServerPasswdInUfn;
}

/// <summary>
/// Builds an instance from all five flags. Every combination is accepted.
/// </summary>
public static DocActionsSel create(bool associateWithUfn,bool offline,bool saveODDLInUfn,bool saveServerPasswdInGrs,bool saveServerPasswdInUfn)
{
	schema.runtime.err.SchemaException.ensure(true);//MetaModelUtil.proposeValidator: no validator
	schema.runtime.err.SchemaException.ensure(true);//MetaModelUtil.proposeValidator: no validator
	schema.runtime.err.SchemaException.ensure(true);//MetaModelUtil.proposeValidator: no validator
	schema.runtime.err.SchemaException.ensure(true);//MetaModelUtil.proposeValidator: no validator
	schema.runtime.err.SchemaException.ensure(true);//MetaModelUtil.proposeValidator: no validator
	return (new DocActionsSel(associateWithUfn,offline,saveODDLInUfn,saveServerPasswdInGrs,saveServerPasswdInUfn));
}

public virtual bool getAssociateWithUfn()
{
	return associateWithUfn;
}

public virtual bool getOffline()
{
	return offline;
}

public virtual bool getSaveODDLInUfn()
{
	return saveODDLInUfn;
}

public virtual bool getSaveServerPasswdInGrs()
{
	return saveServerPasswdInGrs;
}

public virtual bool getSaveServerPasswdInUfn()
{
	return saveServerPasswdInUfn;
}

/// <summary>
/// Copy-on-write: the other four flags are carried over from this instance.
/// </summary>
public virtual DocActionsSel setAssociateWithUfn(bool associateWithUfn)
{
	schema.runtime.err.SchemaException.ensure(true);//MetaModelUtil.proposeValidator: no validator
	return (new DocActionsSel(associateWithUfn,this.offline,this.saveODDLInUfn,this.saveServerPasswdInGrs,this.saveServerPasswdInUfn));
}

public virtual DocActionsSel setOffline(bool offline)
{
	schema.runtime.err.SchemaException.ensure(true);//MetaModelUtil.proposeValidator: no validator
	return (new DocActionsSel(this.associateWithUfn,offline,this.saveODDLInUfn,this.saveServerPasswdInGrs,this.saveServerPasswdInUfn));
}

public virtual DocActionsSel setSaveODDLInUfn(bool saveODDLInUfn)
{
	schema.runtime.err.SchemaException.ensure(true);//MetaModelUtil.proposeValidator: no validator
	return (new DocActionsSel(this.associateWithUfn,this.offline,saveODDLInUfn,this.saveServerPasswdInGrs,this.saveServerPasswdInUfn));
}

public virtual DocActionsSel setSaveServerPasswdInGrs(bool saveServerPasswdInGrs)
{
	schema.runtime.err.SchemaException.ensure(true);//MetaModelUtil.proposeValidator: no validator
	return (new DocActionsSel(this.associateWithUfn,this.offline,this.saveODDLInUfn,saveServerPasswdInGrs,this.saveServerPasswdInUfn));
}

public virtual DocActionsSel setSaveServerPasswdInUfn(bool saveServerPasswdInUfn)
{
	schema.runtime.err.SchemaException.ensure(true);//MetaModelUtil.proposeValidator: no validator
	return (new DocActionsSel(this.associateWithUfn,this.offline,this.saveODDLInUfn,this.saveServerPasswdInGrs,saveServerPasswdInUfn));
}

/// <summary>
/// Only another DocActionsSel can be equal. Anything else, including null, gives false.
/// </summary>
public override bool Equals(Object obj)
{
	return ((obj is DocActionsSel) && this.eq((DocActionsSel)obj));
}

/// <summary>
/// True only if all five flags match.
/// </summary>
public virtual bool eq(DocActionsSel obj)
{
	if ( obj == null )
	{
		return (false);
	}
	if ( (Object)this == (Object)obj )
	{
		return (true);
	}
	if ( (((DocActionsSel.eqAssociateWithUfn(this,obj) && DocActionsSel.eqOffline(this,obj)) && DocActionsSel.eqSaveODDLInUfn(this,obj)) && DocActionsSel.eqSaveServerPasswdInGrs(this,obj) && DocActionsSel.eqSaveServerPasswdInUfn(this,obj)) )
	{
		return (true);
	}
	return (false);
}

/// <summary>
/// Per-field comparisons used by eq. Each one reads the flag through its getter on both instances.
/// </summary>
private static bool eqAssociateWithUfn(DocActionsSel o1,DocActionsSel o2)
{
	return (o1.getAssociateWithUfn() == o2.getAssociateWithUfn());
}

private static bool eqOffline(DocActionsSel o1,DocActionsSel o2)
{
	return (o1.getOffline() == o2.getOffline());
}

private static bool eqSaveODDLInUfn(DocActionsSel o1,DocActionsSel o2)
{
	return (o1.getSaveODDLInUfn() == o2.getSaveODDLInUfn());
}

private static bool eqSaveServerPasswdInGrs(DocActionsSel o1,DocActionsSel o2)
{
	return (o1.getSaveServerPasswdInGrs() == o2.getSaveServerPasswdInGrs());
}

private static bool eqSaveServerPasswdInUfn(DocActionsSel o1,DocActionsSel o2)
{
	return (o1.getSaveServerPasswdInUfn() == o2.getSaveServerPasswdInUfn());
}

/// <summary>
/// Produces text such as {associateWithUfn=true, offline=false, saveODDLInUfn=false,
/// saveServerPasswdInGrs=false, saveServerPasswdInUfn=false}, with each boolean rendered by
/// StringBuffer.append.
/// </summary>
public override String ToString()
{
	 java.lang.StringBuffer sb = new java.lang.StringBuffer();
	sb.append("{");
	sb.append("associateWithUfn=");
	sb.append(this.getAssociateWithUfn());
	sb.append(", ");
	sb.append("offline=");
	sb.append(this.getOffline());
	sb.append(", ");
	sb.append("saveODDLInUfn=");
	sb.append(this.getSaveODDLInUfn());
	sb.append(", ");
	sb.append("saveServerPasswdInGrs=");
	sb.append(this.getSaveServerPasswdInGrs());
	sb.append(", ");
	sb.append("saveServerPasswdInUfn=");
	sb.append(this.getSaveServerPasswdInUfn());
	sb.append("}");
	return (sb.ToString());
}

public override int GetHashCode()
{
	if ( hash == 0 )
	{
		int h = TYPE_HASH;
		// Each flag XORs in one constant when true and that constant's bitwise complement when
		// false, for example 661745065 and -661745066. As a result, toggling any one flag
		// complements every bit of h.
		h ^= (associateWithUfn ? 661745065 : -661745066);
		h ^= (offline ? 342683283 : -342683284);
		h ^= (saveODDLInUfn ? 1290367310 : -1290367311);
		h ^= (saveServerPasswdInGrs ? -1667538187 : 1667538186);
		h ^= (saveServerPasswdInUfn ? -1667525110 : 1667525109);
		// A result of 0 is swapped for TYPE_HASH, which keeps the cached value non-zero so the
		// lazy check above holds.
		hash = ((h != 0) ? h : TYPE_HASH);
	}
	return (hash);
}
}
}
