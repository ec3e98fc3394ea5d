/*
 * Bundles a user id string and an ERSchema into an immutable command value. Both fields are
 * required: create and the setters check them, and each setter returns a new command with one
 * field replaced. Equality compares the user id by string content and the schema by its eq method.
 * The hash combines both fields once and caches the result.
 */
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime;
using java.lang;
using genrap.odl.intf.types.erschema;
namespace genrap.logic.intf.types
{
/// <summary>
/// Inside this class, the field and the parameters named schema hide the schema namespace, so
/// references to the runtime library use global:: to reach it.
/// </summary>
[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
public class BackspaceCmd : global::schema.runtime.datatypes.ImmObject
{
private BackspaceCmd(string userId, genrap.odl.intf.types.erschema.ERSchema schema)
{
this.hash = 0;
this.userId = userId;
this.schema = schema;
}

public static BackspaceCmd create(string userId, genrap.odl.intf.types.erschema.ERSchema schema)
{
global::schema.runtime.err.SchemaException.ensure(userId != null);
global::schema.runtime.err.SchemaException.ensure(schema != null);
return new genrap.logic.intf.types.BackspaceCmd(userId, schema);
}

public virtual string getUserId()
{
return this.userId;
}

public virtual genrap.odl.intf.types.erschema.ERSchema getSchema()
{
return this.schema;
}

public virtual BackspaceCmd setUserId(string userId)
{
global::schema.runtime.err.SchemaException.ensure(userId != null);
return new genrap.logic.intf.types.BackspaceCmd(userId, this.schema);
}

public virtual BackspaceCmd setSchema(genrap.odl.intf.types.erschema.ERSchema schema)
{
global::schema.runtime.err.SchemaException.ensure(schema != null);
return new genrap.logic.intf.types.BackspaceCmd(this.userId, schema);
}

public override bool Equals(object obj)
{
return (obj is genrap.logic.intf.types.BackspaceCmd) && this.eq((genrap.logic.intf.types.BackspaceCmd)obj);
}

public virtual bool eq(BackspaceCmd obj)
{
if (obj == null)
{
return false;
}
if (((object)this) == ((object)obj))
{
return true;
}
return eqUserId(this, obj) && eqSchema(this, obj);
}

/// <summary>
/// Compares ids by content through StringImpl.equals, not by reference.
/// </summary>
private static bool eqUserId(BackspaceCmd o1, BackspaceCmd o2)
{
return (o1.getUserId() == null) ? (o2.getUserId() == null) : ((o2.getUserId() != null) && (StringImpl.equals(o1.getUserId(), (object)o2.getUserId()) ? true : false));
}

private static bool eqSchema(BackspaceCmd o1, BackspaceCmd o2)
{
return (o1.getSchema() == null) ? (o2.getSchema() == null) : ((o2.getSchema() != null) && (o1.getSchema().eq(o2.getSchema()) ? true : false));
}

public override string ToString()
{
StringBuffer @__ret = new StringBuffer();
@__ret.append((string)"{");
@__ret.append((string)"userId=");
@__ret.append(this.getUserId());
@__ret.append((string)", ");
@__ret.append((string)"schema=");
@__ret.append((object)this.getSchema());
@__ret.append((string)"}");
return @__ret.ToString();
}

/// <summary>
/// StringImpl.hashCode and schema.GetHashCode are called without null tests and depend on the
/// checks in create and the setters. A computed 0 is stored as TYPE_HASH so that 0 still means the
/// cache is empty.
/// </summary>
public override int GetHashCode()
{
if (this.hash == 0)
{
int h = TYPE_HASH;
h ^= StringImpl.hashCode(this.userId) + 2134472598;
h ^= this.schema.GetHashCode() + 2062515953;
this.hash = h != 0 ? h : TYPE_HASH;
}
return this.hash;
}

[JavaFlags(4227077)]
[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
public virtual object MemberwiseClone()
{
// Shallow copy: the clone shares userId, schema and the cached hash with this instance.
ObjectImpl.clone((object) this);
return base.MemberwiseClone();
}
private const int TYPE_HASH = 1367258203;
private int hash;
private readonly string userId;
private readonly genrap.odl.intf.types.erschema.ERSchema schema;
}
}
