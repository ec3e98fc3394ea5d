/*
 * Pairs a non-null entity name with a non-null UFEntityElems value as an immutable record, the
 * element type that ExcludesForEntitiesDict stores under its entity name. Changes go through
 * setters that validate their argument and return a new instance. Equality and hashing combine
 * both fields, and elems is compared through its own eq and GetHashCode.
 */
using System;
using schema.runtime;
using schema.runtime.err;
using schema.runtime.@internal.datatypes;
using schema.runtime.datatypes;
using genrap.ufn;
using genrap.ufn.intf;
using genrap.ufn.intf.types;
using genrap;
namespace genrap.ufscomp.types
{
public class ExcludesForEntity : ImmObject
{
private static readonly System.Int32 TYPE_HASH = unchecked(-1577785325);
private System.Int32 hash;
private readonly System.String entityName;
private readonly genrap.ufn.intf.types.UFEntityElems elems;
private ExcludesForEntity(System.String entityName, genrap.ufn.intf.types.UFEntityElems elems) : base()
{
hash = 0;
this.entityName = entityName;
this.elems = elems;
}
 public static ExcludesForEntity create(System.String entityName, genrap.ufn.intf.types.UFEntityElems elems)
{
SchemaException.ensure(entityName != null);
SchemaException.ensure(elems != null);
return new ExcludesForEntity(entityName, elems);
}
 public virtual System.String getEntityName() { return entityName; }
 public virtual genrap.ufn.intf.types.UFEntityElems getElems() { return elems; }
 /// <summary>
 /// Renaming gives a new record with a different dictionary key. A dictionary that already holds
 /// the old record still files it under the old name until the new record is put in.
 /// </summary>
 public virtual ExcludesForEntity setEntityName(System.String entityName)
{
SchemaException.ensure(entityName != null);
return new ExcludesForEntity(entityName, elems);
}
 public virtual ExcludesForEntity setElems(genrap.ufn.intf.types.UFEntityElems elems)
{
SchemaException.ensure(elems != null);
return new ExcludesForEntity(entityName, elems);
}
 public override bool Equals(System.Object obj) { return (((obj is ExcludesForEntity)) && this.eq((ExcludesForEntity)obj)); } public virtual bool eq(ExcludesForEntity obj)
{
if (obj == null) return false;
if (this == obj) return true;
return eqEntityName(this, obj) && eqElems(this, obj);
}
private static bool eqEntityName(ExcludesForEntity o1, ExcludesForEntity o2)
{
return (o1.getEntityName() == null) ? (o2.getEntityName() == null) : ((o2.getEntityName() != null) && o1.getEntityName().Equals(o2.getEntityName()));
}
private static bool eqElems(ExcludesForEntity o1, ExcludesForEntity o2)
{
// elems is compared through its own eq, not by reference.
return (o1.getElems() == null) ? (o2.getElems() == null) : ((o2.getElems() != null) && o1.getElems().eq(o2.getElems()));
}
 public override System.String ToString()
{
System.Text.StringBuilder buf = new System.Text.StringBuilder();
buf.Append("{");
buf.Append("entityName=");
buf.Append(getEntityName());
buf.Append(", ");
buf.Append("elems=");
buf.Append(getElems());
buf.Append("}");
return buf.ToString();
}
 public override System.Int32 GetHashCode()
{
if (hash == 0)
{
System.Int32 h = TYPE_HASH;
// The checks in create and the setters make both fields non-null, so neither hash call needs a
// null guard.
h = h ^ (com.ms.vjsharp.lang.StringImpl.hashCode(entityName) + unchecked(717310558));
h = h ^ (elems.GetHashCode() + unchecked(-1608699020));
// A zero result becomes TYPE_HASH, which keeps 0 as the marker that the hash field is not yet
// computed.
hash = h != 0 ? h : TYPE_HASH;
}
return hash;
}
}
}
