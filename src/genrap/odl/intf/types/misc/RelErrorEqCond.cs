/*
 * Holds an immutable pair of non-null strings, ent and attr, with value equality and a lazily
 * cached hash. Instances come only from create or from setEnt and setAttr, each of which checks
 * its argument and builds a new object instead of changing the receiver. Equals forwards to eq,
 * which compares both strings with string.Equals, and GetHashCode mixes the same two strings, so
 * equal objects hash alike.
 */
using System;
using System.Text;

using schema.runtime.datatypes;
using schema.runtime.err;

using genrap.odl.intf.types.datatypes;

namespace genrap.odl.intf.types.misc
{
public class RelErrorEqCond : ImmObject//<RelErrorEqCond>
{
// --- Serial Id ---

private const int TYPE_HASH = -1212177443;

// --- Attributes ---

private int hash;

private readonly String ent;
private readonly String attr;

// --- Constructors ---

private RelErrorEqCond(String ent, String attr)
{
// Zero marks the hash as not yet computed; GetHashCode fills it on the first call.
hash = 0;
this.ent = ent;
this.attr = attr;
}

public static RelErrorEqCond create(String ent, String attr)
{
SchemaException.ensure(ent != null);
SchemaException.ensure(attr != null);
return new RelErrorEqCond(ent, attr);
}

// --- Methods ---

public virtual String getEnt()
{
return ent;
}

public virtual String getAttr()
{
return attr;
}

public virtual RelErrorEqCond setEnt(String ent)
{
SchemaException.ensure(ent != null);
return new RelErrorEqCond(ent, attr);
}

public virtual RelErrorEqCond setAttr(String attr)
{
SchemaException.ensure(attr != null);
return new RelErrorEqCond(ent, attr);
}

/*override*/
public override bool Equals(Object obj)
{
return (obj is RelErrorEqCond) && eq((RelErrorEqCond) obj);
}

public virtual bool eq(RelErrorEqCond obj)
{
if (obj == null) return false;
if (this == obj) return true;
// Both fields are non-null for every instance built through create and the setters, so the null
// branches of eqEnt and eqAttr are not reached for those instances.
return eqEnt(this, obj) && eqAttr(this, obj);
}

private static bool eqEnt(RelErrorEqCond o1, RelErrorEqCond o2)
{
String att1 = o1.getEnt();
String att2 = o2.getEnt();
return (att1 == null && att2 == null) || (att1 != null && att2 != null && att1.Equals(att2));
}

private static bool eqAttr(RelErrorEqCond o1, RelErrorEqCond o2)
{
String att1 = o1.getAttr();
String att2 = o2.getAttr();
return (att1 == null && att2 == null) || (att1 != null && att2 != null && att1.Equals(att2));
}

/*override*/
public override String ToString()
{
StringBuilder res = new StringBuilder();
res.Append("{");
res.Append("ent=");
res.Append(getEnt());
res.Append(", ");
res.Append("attr=");
res.Append(getAttr());
res.Append("}");
return res.ToString();
}

/*override*/
public override int GetHashCode()
{
if (hash == 0)
{
int res = TYPE_HASH;
// Each field hash is offset by its own constant before the XOR, and the addition wraps on overflow
// in C#'s default unchecked context.
res ^= ((getEnt() == null) ? 1227375003 : getEnt().GetHashCode()) + 1227375003;
res ^= ((getAttr() == null) ? -606193855 : getAttr().GetHashCode()) + -606193855;
// A computed 0 would read as "not cached" and be recomputed on every call, so TYPE_HASH is stored
// instead.
hash = (res == 0) ? TYPE_HASH : res;
}
return hash;
}
}
}
