/*
 * Pairs a column name with a datatype name as an immutable value whose fields are both non-null.
 * create and the two setters check their argument and return a new TypeLoc, leaving the receiver
 * unchanged, so callers must use the returned copy. Equals and eq compare both strings with
 * string.Equals, and GetHashCode combines the same two strings and caches the result in hash.
 */
using System;
using System.Text;

using schema.runtime.datatypes;
using schema.runtime.err;

using genrap.odl.intf.types.datatypes;

namespace genrap.odl.intf.types.misc
{
public class TypeLoc : ImmObject//<TypeLoc>
{
// --- Serial Id ---

private const int TYPE_HASH = 811544966;

// --- Attributes ---

private int hash;

private readonly String column;
private readonly String datatype;

// --- Constructors ---

private TypeLoc(String column, String datatype)
{
hash = 0;
this.column = column;
this.datatype = datatype;
}

public static TypeLoc create(String column, String datatype)
{
SchemaException.ensure(column != null);
SchemaException.ensure(datatype != null);
return new TypeLoc(column, datatype);
}

// --- Methods ---

public virtual String getColumn()
{
return column;
}

public virtual String getDatatype()
{
return datatype;
}

/// <summary>
/// Returns a copy with the new column and the current datatype; the receiver's readonly fields keep
/// their values.
/// </summary>
public virtual TypeLoc setColumn(String column)
{
SchemaException.ensure(column != null);
return new TypeLoc(column, datatype);
}

public virtual TypeLoc setDatatype(String datatype)
{
SchemaException.ensure(datatype != null);
return new TypeLoc(column, datatype);
}

/*override*/
public override bool Equals(Object obj)
{
return (obj is TypeLoc) && eq((TypeLoc) obj);
}

public virtual bool eq(TypeLoc obj)
{
if (obj == null) return false;
if (this == obj) return true;
// The column is compared first, and the datatype only when the columns match, since && stops at
// the first false.
return eqColumn(this, obj) && eqDatatype(this, obj);
}

private static bool eqColumn(TypeLoc o1, TypeLoc o2)
{
String att1 = o1.getColumn();
String att2 = o2.getColumn();
return (att1 == null && att2 == null) || (att1 != null && att2 != null && att1.Equals(att2));
}

private static bool eqDatatype(TypeLoc o1, TypeLoc o2)
{
String att1 = o1.getDatatype();
String att2 = o2.getDatatype();
return (att1 == null && att2 == null) || (att1 != null && att2 != null && att1.Equals(att2));
}

/*override*/
public override String ToString()
{
StringBuilder res = new StringBuilder();
res.Append("{");
res.Append("column=");
res.Append(getColumn());
res.Append(", ");
res.Append("datatype=");
res.Append(getDatatype());
res.Append("}");
return res.ToString();
}

/*override*/
public override int GetHashCode()
{
if (hash == 0)
{
int res = TYPE_HASH;
// A separate constant is added to each field hash before the XOR, so res = TYPE_HASH ^ (columnHash
// + 1615666342) ^ (datatypeHash + 290639668), with the additions wrapping on overflow.
res ^= ((getColumn() == null) ? 1615666342 : getColumn().GetHashCode()) + 1615666342;
res ^= ((getDatatype() == null) ? 290639668 : getDatatype().GetHashCode()) + 290639668;
// Zero is the marker for "not yet computed", so a computed 0 is swapped for TYPE_HASH to stop
// later calls from recomputing.
hash = (res == 0) ? TYPE_HASH : res;
}
return hash;
}
}
}
