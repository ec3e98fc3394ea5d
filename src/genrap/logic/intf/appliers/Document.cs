/*
 * Immutable document state made of an optional file path, a changed flag, query arguments and an
 * association flag. create and setQueryArgs check that queryArgs is non-null, so every instance
 * holds query arguments, while filePath may be null. Each set* method returns a copy with one
 * field replaced. Equality and the lazily cached hash use all four fields and treat a null path as
 * a value of its own.
 */
using System;

namespace genrap.logic.intf.appliers
{

[com.ms.vjsharp.cor.JavaInterfaces(@"1;schema/runtime/datatypes/ImmObject;")]
public  class Document : schema.runtime.datatypes.ImmObject
{

private const int TYPE_HASH = 926364987;
private int hash;
private readonly FSPath filePath;//may be null
private readonly bool isChanged;
private readonly genrap.odl.intf.types.query.RSQueryArgs queryArgs;
private readonly bool isAssociate;

/// <summary>
/// Private, so new field values arrive only through create or a set* method. The fields the other
/// setters carry over come from an instance that already passed the queryArgs check.
/// </summary>
private Document(FSPath filePath,bool isChanged,genrap.odl.intf.types.query.RSQueryArgs queryArgs,bool isAssociate)
{
	this.hash = 0;
	this.filePath = filePath;
	this.isChanged = isChanged;
	this.queryArgs = queryArgs;
	this.isAssociate = isAssociate;
}

public static Document create(FSPath filePathOrNull,bool isChanged,genrap.odl.intf.types.query.RSQueryArgs queryArgs,bool isAssociate)
{
	schema.runtime.err.SchemaException.ensure(true);//MetaModelUtil.proposeValidator: no validator
	schema.runtime.err.SchemaException.ensure(queryArgs != null);
	schema.runtime.err.SchemaException.ensure(true);//MetaModelUtil.proposeValidator: no validator
	return (new Document(filePathOrNull,isChanged,queryArgs,isAssociate));
}

public virtual FSPath tryGetFilePath()
{
	return filePath;
}

public virtual bool getIsChanged()
{
	return isChanged;
}

public virtual genrap.odl.intf.types.query.RSQueryArgs getQueryArgs()
{
	return queryArgs;
}

public virtual bool getIsAssociate()
{
	return isAssociate;
}

/// <summary>
/// Accepts null, which clears the path. The other fields are copied from this instance.
/// </summary>
public virtual Document setFilePath(FSPath filePathOrNull)
{
	return (new Document(filePathOrNull,this.isChanged,this.queryArgs,this.isAssociate));
}

public virtual Document setIsChanged(bool isChanged)
{
	schema.runtime.err.SchemaException.ensure(true);//MetaModelUtil.proposeValidator: no validator
	return (new Document(this.filePath,isChanged,this.queryArgs,this.isAssociate));
}

/// <summary>
/// The only set* method that can change queryArgs, so it repeats the non-null check done in create.
/// </summary>
public virtual Document setQueryArgs(genrap.odl.intf.types.query.RSQueryArgs queryArgs)
{
	schema.runtime.err.SchemaException.ensure(queryArgs != null);
	return (new Document(this.filePath,this.isChanged,queryArgs,this.isAssociate));
}

public virtual Document setIsAssociate(bool isAssociate)
{
	schema.runtime.err.SchemaException.ensure(true);//MetaModelUtil.proposeValidator: no validator
	return (new Document(this.filePath,this.isChanged,this.queryArgs,isAssociate));
}

public override bool Equals(Object obj)
{
	return ((obj is Document) && this.eq((Document)obj));
}

public virtual bool eq(Document obj)
{
	if ( obj == null )
	{
		return (false);
	}
	if ( (Object)this == (Object)obj )
	{
		return (true);
	}
	if ( (((Document.eqFilePath(this,obj) && Document.eqIsChanged(this,obj)) && Document.eqQueryArgs(this,obj)) && Document.eqIsAssociate(this,obj)) )
	{
		return (true);
	}
	return (false);
}

/// <summary>
/// Two null paths are equal, and a null path never equals a non-null one. Otherwise FSPath.eq
/// decides.
/// </summary>
private static bool eqFilePath(Document o1,Document o2)
{
	FSPath v1 = o1.tryGetFilePath();
	FSPath v2 = o2.tryGetFilePath();
	return ((v1 == null) ? (v2 == null) : (v2 != null && v1.eq(v2)));
}

private static bool eqIsChanged(Document o1,Document o2)
{
	return (o1.getIsChanged() == o2.getIsChanged());
}

/// <summary>
/// Uses the same null-aware pattern as eqFilePath, comparing with RSQueryArgs.eq.
/// </summary>
private static bool eqQueryArgs(Document o1,Document o2)
{
	genrap.odl.intf.types.query.RSQueryArgs v1 = o1.getQueryArgs();
	genrap.odl.intf.types.query.RSQueryArgs v2 = o2.getQueryArgs();
	return ((v1 == null) ? (v2 == null) : (v2 != null && v1.eq(v2)));
}

private static bool eqIsAssociate(Document o1,Document o2)
{
	return (o1.getIsAssociate() == o2.getIsAssociate());
}

/// <summary>
/// Writes text such as {filePath=..., isChanged=true, queryArgs=..., isAssociate=false}, with the
/// path and query args in their own string form.
/// </summary>
public override String ToString()
{
	 java.lang.StringBuffer sb = new java.lang.StringBuffer();
	sb.append("{");
	sb.append("filePath=");
	sb.append((Object)this.tryGetFilePath());
	sb.append(", ");
	sb.append("isChanged=");
	sb.append(this.getIsChanged());
	sb.append(", ");
	sb.append("queryArgs=");
	sb.append((Object)this.getQueryArgs());
	sb.append(", ");
	sb.append("isAssociate=");
	sb.append(this.getIsAssociate());
	sb.append("}");
	return (sb.ToString());
}

public override int GetHashCode()
{
	if ( hash == 0 )
	{
		int h = TYPE_HASH;
		// A null path contributes the bare constant. A non-null path contributes its own hash plus
		// that constant.
		h ^= ((filePath == null) ? 2059920657 : (filePath.GetHashCode() + 2059920657));
		h ^= (isChanged ? 922885850 : -922885851);
		// There is no null branch here because create and setQueryArgs ensure queryArgs is
		// non-null.
		h ^= (queryArgs.GetHashCode() + -1043714443);
		h ^= (isAssociate ? -2033690172 : 2033690171);
		// A result of 0 is replaced by TYPE_HASH, so the cached value stays non-zero.
		hash = ((h != 0) ? h : TYPE_HASH);
	}
	return (hash);
}
}
}
