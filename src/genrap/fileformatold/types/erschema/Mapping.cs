/*
 * Holds an immutable value that is either an SQLMapping (variant 0) or an XMLMapping (variant 1),
 * with factory methods, checked accessors, value equality and a cached hash. Mapping.Constr builds
 * one in steps for the schema runtime. Its VariantConstrImpl picks the variant by name and hands
 * out the nested constructor for that payload. On done() it wraps the finished payload into a
 * Mapping, which dispose() then returns. VariantTraverserImpl goes the other way, reporting the
 * variant name and the payload's own traverser. The names "sql" and "xml" must agree across the
 * constructor, the traverser and ToString.
 */
using java.lang;
#pragma warning disable 1591
#pragma warning disable 0109
#pragma warning disable 1574

namespace genrap.fileformatold.types.erschema{
using System;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using ocean.common;
using schema.runtime;
using schema.runtime.accessors.constructors;
using schema.runtime.accessors.traversers;
using schema.runtime.datatypes;
using schema.runtime.err;
using schema.runtime.types;
using genrap.fileformatold.types.xml;[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
public class Mapping : ImmObject{
public static readonly Schema SCHEMA = new Schema(typeof(Mapping));
public const string TYPE_NAME = ".aType1";
private const int TYPE_HASH = 733815300;
/// <summary>
/// Caches GetHashCode; 0 means not yet computed.
/// </summary>
private int hash;
/// <summary>
/// 0 selects SQLMapping and 1 selects XMLMapping; asSql and asXml cast value according to this
/// number, so the two fields must stay in step.
/// </summary>
private readonly int variant;
private readonly Object value;
private Mapping(int variant,Object value)
{
hash = 0;
// A null payload is rejected here, so every Mapping built through this constructor carries a
// value.
SchemaException.ensure(!(value == null));
this.variant = variant;
this.value = value;
}
public static Mapping createSql(SQLMapping value)
{
return new Mapping(0,value);
}
public static Mapping createXml(XMLMapping value)
{
return new Mapping(1,value);
}
/// <summary>
/// mkSql and mkXml build the payload from its parts and then wrap it, so callers need not create
/// the SQLMapping or XMLMapping first.
/// </summary>
public static Mapping mkSql(EntitiesSQLMapping entities,RelsSQLMapping rels,FunctionMapping functions)
{
return createSql(SQLMapping.create(entities,rels,functions));
}
public static Mapping mkXml(EntitiesAsRels entitiesAsRels,ChangedEntities changedAttributeNames,EntitiesXMLMapping entitiesOrNull,XMLSchema xmlSchemaOrNull)
{
return createXml(XMLMapping.create(entitiesAsRels,changedAttributeNames,entitiesOrNull,xmlSchemaOrNull));
}
public virtual bool isSql()
{
return !(variant != 0);
}
public virtual SQLMapping asSql()
{
// Asking for the wrong variant fails in ensure rather than with an invalid cast.
SchemaException.ensure(this.isSql());
return (SQLMapping)value;
}
public virtual bool isXml()
{
return variant == 1;
}
public virtual XMLMapping asXml()
{
SchemaException.ensure(this.isXml());
return (XMLMapping)value;
}
/// <summary>
/// Checks only that the variant is one of the two known numbers; anything else raises Err.errM.
/// </summary>
public virtual void match()
{
if(this.isSql())
{
}
else if(this.isXml()) { }
else
{
throw Err.errM((Object)this);
}
}
/// <summary>
/// Like match, but also runs the checked accessor of the chosen variant and discards its result.
/// </summary>
public virtual void matchUnpack()
{
if(this.isSql())
{
this.asSql();
}
else if(this.isXml())
{
this.asXml();
}
else
{
throw Err.errM((Object)this);
}
}
public override string ToString()
{
if(this.isSql())
{
return new StringBuffer().append("sql(").append((Object)this.asSql()).append(")").ToString();
}
if(this.isXml())
{
return new StringBuffer().append("xml(").append((Object)this.asXml()).append(")").ToString();
}
throw SchemaException.err();
}
public virtual bool eq(Mapping obj)
{
if(obj == null)
{
return false;
}
if(((Object)this) == ((Object)obj))
{
return true;
}
// Mappings of different variants are never equal, even if their payloads compare equal; otherwise
// equality goes to the payload's Equals.
if(variant != obj.variant)
{
return false;
}
if(value == null)
{
return obj.value == null;
}
return obj.value != null && value.Equals(obj.value);
}
public override bool Equals(Object obj)
{
return obj is Mapping && this.eq((Mapping)obj);
}
public override int GetHashCode()
{
if(hash == 0)
{
// Seeds from the variant: 0 gives 0*(0-79)+1601 = 1601 and 1 gives 1*(1-79)+1601 = 1523, then XORs
// in the payload's hash, using the string hash for String payloads.
int val = variant * (variant - 79) + 1601;
if(value != null)
{
int integer = val;
Object obj = value;
val = integer ^ ((obj is String?StringImpl.hashCode((String)obj):ObjectImpl.hashCode(obj)));
}
else
{
val ^= 733815300;
}
// A computed 0 is replaced by the type constant so the cache check above does not recompute on
// every call.
hash = val != 0?val:733815300;
}
return hash;
}
public virtual SchemaTraverser traverser()
{
return new SchemaTraverser(new VariantTraverserImpl(this));
}
[JavaFlags(25)]
public static Mapping.Constr constructor()
{
return new Mapping.Constr();
}
[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
[JavaFlags(4227077)]
public virtual Object MemberwiseClone()
{
ObjectImpl.clone(this);
return base.MemberwiseClone();
}
[JavaFlags(41)]
public class Constr{
/// <summary>
/// Only the nested constructor for the chosen variant gets set; chosen stays -1 until
/// typedVariantConstr picks one, and resultOrNull stays null until done() runs.
/// </summary>
private SQLMapping.Constr sqlConstr;
private XMLMapping.Constr xmlConstr;
private int chosen;
private Mapping resultOrNull;
[JavaFlags(2)]
public Constr()
{
sqlConstr = null;
xmlConstr = null;
chosen = -1;
resultOrNull = null;
}
public virtual UntypedConstr asUntyped()
{
return new UntypedConstr(new VariantConstrImpl(this));
}
public virtual Mapping dispose()
{
// Valid only after done() has stored a result; repeated calls return the same Mapping.
SchemaException.ensure(!(this.resultOrNull == null));
return resultOrNull;
}
[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
[JavaFlags(4227077)]
public virtual Object MemberwiseClone()
{
ObjectImpl.clone(this);
return base.MemberwiseClone();
}
[JavaFlags(4227073)]
public override string ToString()
{
return ObjectImpl.jloToString(this);
}
[JavaInterfaces("1;schema/runtime/accessors/constructors/VariantConstr;")]
[JavaFlags(32)]
[InnerAttribute()]
public class VariantConstrImpl : VariantConstr{
[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
[JavaFlags(32770)]
 Mapping.Constr owner;
public virtual UntypedConstr typedVariantConstr(String variantName)
{
// A variant may be chosen only once per Constr; a second call fails here.
SchemaException.ensure(this.owner.chosen == -1);
if(StringImpl.equals(variantName,"sql"))
{
this.owner.chosen = 0;
// The caller fills this nested constructor through the returned UntypedConstr before calling
// done().
this.owner.sqlConstr = SQLMapping.constructor();
return this.owner.sqlConstr.asUntyped();
}
if(StringImpl.equals(variantName,"xml"))
{
this.owner.chosen = 1;
this.owner.xmlConstr = XMLMapping.constructor();
return this.owner.xmlConstr.asUntyped();
}
throw SchemaException.err();
}
public virtual void untypedVariantConstr(String variantName)
{
SchemaException.ensure(this.owner.chosen == -1);
// Both variants carry a payload, so choosing one without a value is refused once the state check
// passes.
throw SchemaException.err();
}
public virtual void done()
{
// done() may run only once; it calls dispose() on the nested constructor, so that one must already
// be finished, and with no variant chosen the default branch raises.
SchemaException.ensure(this.owner.resultOrNull == null);
switch(this.owner.chosen)
{
case 0:
{
this.owner.resultOrNull = Mapping.createSql(this.owner.sqlConstr.dispose());
break;
}
case 1:
{
this.owner.resultOrNull = Mapping.createXml(this.owner.xmlConstr.dispose());
break;
}
default:
{
throw SchemaException.err();
}
}
}
public VariantConstrImpl(Mapping.Constr outer)
{
this.owner = outer;
if(outer == null)
{
ObjectImpl.getClass(outer);
}
}
[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
[JavaFlags(4227077)]
public virtual Object MemberwiseClone()
{
ObjectImpl.clone(this);
return base.MemberwiseClone();
}
[JavaFlags(4227073)]
public override string ToString()
{
return ObjectImpl.jloToString(this);
}
}}
[JavaInterfaces("1;schema/runtime/accessors/traversers/VariantTraverser;")]
[JavaFlags(32)]
[InnerAttribute()]
public class VariantTraverserImpl : VariantTraverser{
[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
[JavaFlags(32770)]
 Mapping owner;
public virtual SchemaTraverser tryGetValue()
{
if(this.owner.isSql())
{
// Hands back the payload's traverser, so traversal descends into the SQLMapping or XMLMapping.
return this.owner.asSql().traverser();
}
if(this.owner.isXml())
{
return this.owner.asXml().traverser();
}
throw SchemaException.err();
}
public virtual String getVariantName()
{
if(this.owner.isSql())
{
return "sql";
}
if(this.owner.isXml())
{
return "xml";
}
throw SchemaException.err();
}
public VariantTraverserImpl(Mapping outer)
{
this.owner = outer;
if(outer == null)
{
ObjectImpl.getClass(outer);
}
}
[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
[JavaFlags(4227077)]
public virtual Object MemberwiseClone()
{
ObjectImpl.clone(this);
return base.MemberwiseClone();
}
[JavaFlags(4227073)]
public override string ToString()
{
return ObjectImpl.jloToString(this);
}
}}
}
