/*
 * Describes a named parameter with a string value and a DataType, all three required to be
 * non-null. Instances come from create. setName, setValue and setType each check the new argument
 * and return a new OddlParameter holding it, with the other two fields carried over. eq compares
 * name and value with string.Equals and type with DataType.eq. GetHashCode combines name, value
 * and the type's GetHashCode and caches the result, using zero as the marker for "not yet
 * computed".
 */
using System;
using System.Text;

using schema.runtime.datatypes;
using schema.runtime.err;

using genrap.odl.intf.types.datatypes;

namespace genrap.odl.intf.types.parameters
{
public class OddlParameter : ImmObject//<OddlParameter>
{
// --- Serial Id ---

private const int TYPE_HASH = -1072301332;

// --- Attributes ---

private int hash;

private readonly String name;
private readonly String value;
/// <summary>
/// Never null for instances built through create or the setters. GetHashCode relies on this when it
/// calls type.GetHashCode() without a check.
/// </summary>
private readonly DataType type;

// --- Constructors ---

private OddlParameter(String name, String value, DataType type)
{
hash = 0;
this.name = name;
this.value = value;
this.type = type;
}

public static OddlParameter create(String name, String value, DataType type)
{
SchemaException.ensure(name != null);
SchemaException.ensure(value != null);
SchemaException.ensure(type != null);
return new OddlParameter(name, value, type);
}

// --- Methods ---

public virtual String getName()
{
return name;
}

public virtual String getValue()
{
return value;
}

public virtual DataType getType()
{
return type;
}

public virtual OddlParameter setName(String name)
{
SchemaException.ensure(name != null);
return new OddlParameter(name, value, type);
}

public virtual OddlParameter setValue(String value)
{
SchemaException.ensure(value != null);
return new OddlParameter(name, value, type);
}

public virtual OddlParameter setType(DataType type)
{
SchemaException.ensure(type != null);
return new OddlParameter(name, value, type);
}

/*override*/
public override bool Equals(Object obj)
{
return (obj is OddlParameter) && eq((OddlParameter) obj);
}

public virtual bool eq(OddlParameter obj)
{
if (obj == null) return false;
if (this == obj) return true;
// Fields are checked in the order name, value, type, so the DataType comparison runs only when
// both strings match.
return eqName(this, obj) && eqValue(this, obj) && eqType(this, obj);
}

private static bool eqName(OddlParameter o1, OddlParameter o2)
{
String att1 = o1.getName();
String att2 = o2.getName();
return (att1 == null && att2 == null) || (att1 != null && att2 != null && att1.Equals(att2));
}

private static bool eqValue(OddlParameter o1, OddlParameter o2)
{
String att1 = o1.getValue();
String att2 = o2.getValue();
return (att1 == null && att2 == null) || (att1 != null && att2 != null && att1.Equals(att2));
}

private static bool eqType(OddlParameter o1, OddlParameter o2)
{
DataType att1 = o1.getType();
DataType att2 = o2.getType();
// Uses DataType.eq rather than Equals, so type equality follows whatever eq defines for DataType.
return (att1 == null && att2 == null) || (att1 != null && att2 != null && att1.eq(att2));
}

/*override*/
public override String ToString()
{
StringBuilder res = new StringBuilder();
res.Append("{");
res.Append("name=");
res.Append(getName());
res.Append(", ");
res.Append("value=");
res.Append(getValue());
res.Append(", ");
res.Append("type=");
// Appends the DataType's own ToString, giving for example {name=n, value=v, type=<type text>}.
res.Append(getType());
res.Append("}");
return res.ToString();
}

/*override*/
public override int GetHashCode()
{
if (hash == 0)
{
int res = TYPE_HASH;
res ^= ((getName() == null) ? -605825061 : getName().GetHashCode()) + -605825061;
res ^= ((getValue() == null) ? -1593319903 : getValue().GetHashCode()) + -1593319903;
// Unlike the two string lines, this one has no null fallback; the constant -605623158 is added to
// the type's hash before the XOR.
res ^= type.GetHashCode() + -605623158;
// A computed 0 would look uncomputed on the next call, so TYPE_HASH is stored instead.
hash = (res == 0) ? TYPE_HASH : res;
}
return hash;
}
}
}
