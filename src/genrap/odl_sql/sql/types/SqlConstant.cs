/*
 * Represents an SQL literal as a tagged union of six variants. Codes 0 to 4 hold the literal's
 * text as a String: string, number, datetime, date or other. Code 5 represents a typed NULL and
 * holds a SqlConstantType instead. The text is stored unparsed, so a number or date constant keeps
 * exactly the characters given. Every variant requires a non-null payload, the as methods reject
 * the wrong variant, and equality and hashing combine the variant with the payload.
 */
using System;
using System.Text;
using schema.runtime;
using schema.runtime.err;

namespace genrap.odl_sql.sql.types
{
public class SqlConstant : 
        schema.runtime.datatypes.ImmObject
{
private const int TYPE_HASH = -1989017742;

// members of union type
private int hash = 0;

// fields
private readonly int variant;
/// <summary>
/// Holds a String for variants 0 to 4 and a SqlConstantType for variant 5; the as methods cast to
/// match.
/// </summary>
private readonly Object value;

private SqlConstant(int variant, Object value)
{
// Every create method passes through here, so createStringValue(null) or createNull(null) fails
// ensure. A SQL NULL is instead expressed by createNull with a type.
int tempVar = 0;
if (value != null) tempVar = 1;
schema.runtime.err.SchemaException.ensure(tempVar != 0);
this.variant = variant;
this.value = value;
}

// constructors and constructor-like methods

public static genrap.odl_sql.sql.types.SqlConstant createStringValue(String value)
{
    // Variant codes differ from SqlConstantType's, where date is 2 and datetime 3; here
    // datetimeValue is 2 and dateValue is 3.
    return new genrap.odl_sql.sql.types.SqlConstant(0, value);
}

public static genrap.odl_sql.sql.types.SqlConstant createNumberValue(String value)
{
    return new genrap.odl_sql.sql.types.SqlConstant(1, value);
}

public static genrap.odl_sql.sql.types.SqlConstant createDatetimeValue(String value)
{
    return new genrap.odl_sql.sql.types.SqlConstant(2, value);
}

public static genrap.odl_sql.sql.types.SqlConstant createDateValue(String value)
{
    return new genrap.odl_sql.sql.types.SqlConstant(3, value);
}

public static genrap.odl_sql.sql.types.SqlConstant createOtherValue(String value)
{
    return new genrap.odl_sql.sql.types.SqlConstant(4, value);
}

public static genrap.odl_sql.sql.types.SqlConstant createNull(genrap.odl_sql.sql.types.SqlConstantType value)
{
    // The payload says which type the NULL has; for example,
    // createNull(SqlConstantType.createDate()) prints null(date).
    return new genrap.odl_sql.sql.types.SqlConstant(5, value);
}

// methods to match union constants

public virtual bool isStringValue()
{
return (this.variant == 0);
}
/// <summary>
/// The ensure check makes a wrong-variant call fail instead of returning text stored for another
/// kind.
/// </summary>
public virtual String asStringValue()
{
schema.runtime.err.SchemaException.ensure(this.isStringValue());
return (String)(this.value);
}
public virtual bool isNumberValue()
{
return (this.variant == 1);
}
public virtual String asNumberValue()
{
schema.runtime.err.SchemaException.ensure(this.isNumberValue());
return (String)(this.value);
}
public virtual bool isDatetimeValue()
{
return (this.variant == 2);
}
public virtual String asDatetimeValue()
{
schema.runtime.err.SchemaException.ensure(this.isDatetimeValue());
return (String)(this.value);
}
public virtual bool isDateValue()
{
return (this.variant == 3);
}
public virtual String asDateValue()
{
schema.runtime.err.SchemaException.ensure(this.isDateValue());
return (String)(this.value);
}
public virtual bool isOtherValue()
{
return (this.variant == 4);
}
public virtual String asOtherValue()
{
schema.runtime.err.SchemaException.ensure(this.isOtherValue());
return (String)(this.value);
}
public virtual bool isNull()
{
return (this.variant == 5);
}
public virtual genrap.odl_sql.sql.types.SqlConstantType asNull()
{
schema.runtime.err.SchemaException.ensure(this.isNull());
return (genrap.odl_sql.sql.types.SqlConstantType)(this.value);
}

// methods for match

public virtual void match()
{
if (this.isStringValue()) {
} else if (this.isNumberValue()) {
} else if (this.isDatetimeValue()) {
} else if (this.isDateValue()) {
} else if (this.isOtherValue()) {
} else if (this.isNull()) {
} else {
    throw ocean.common.Err.errM(this);
}
}

/// <summary>
/// Calls the matching as accessor so its variant check runs. An unknown code throws through
/// Err.errM.
/// </summary>
public virtual void matchUnpack()
{
if (this.isStringValue()) {
this.asStringValue();
} else if (this.isNumberValue()) {
this.asNumberValue();
} else if (this.isDatetimeValue()) {
this.asDatetimeValue();
} else if (this.isDateValue()) {
this.asDateValue();
} else if (this.isOtherValue()) {
this.asOtherValue();
} else if (this.isNull()) {
this.asNull();
} else {
    throw ocean.common.Err.errM(this);
}
}

// standard methods: ToString, eq, Equals(Object), GetHashCode

public override String ToString() 
{
// Wraps the raw text in the variant name; createNumberValue("42") prints numberValue(42).
if (this.isStringValue()) { return new StringBuilder("stringValue(").Append(this.asStringValue()).Append(")").ToString(); }
if (this.isNumberValue()) { return new StringBuilder("numberValue(").Append(this.asNumberValue()).Append(")").ToString(); }
if (this.isDatetimeValue()) { return new StringBuilder("datetimeValue(").Append(this.asDatetimeValue()).Append(")").ToString(); }
if (this.isDateValue()) { return new StringBuilder("dateValue(").Append(this.asDateValue()).Append(")").ToString(); }
if (this.isOtherValue()) { return new StringBuilder("otherValue(").Append(this.asOtherValue()).Append(")").ToString(); }
if (this.isNull()) { return new StringBuilder("null(").Append(this.asNull()).Append(")").ToString(); }
throw (schema.runtime.err.SchemaException) schema.runtime.err.SchemaException.err();
}

public virtual bool eq(genrap.odl_sql.sql.types.SqlConstant obj)
{
    if (obj == null) return false;
    // optimization of comparing obj to self
    if (ReferenceEquals(this,obj)) return true;
    // The variant must match as well as the payload, so stringValue("1") and numberValue("1") are
    // unequal. String payloads compare by content.
    return (this.variant == obj.variant && ((this.value == null) ? obj.value == null : ((obj.value != null && value.Equals(obj.value))))) ;
}

public override bool Equals(Object obj)
{
    return (obj is genrap.odl_sql.sql.types.SqlConstant && eq((genrap.odl_sql.sql.types.SqlConstant)obj));
}

public override int GetHashCode()
{
    if (hash == 0)
    {
// compute hashcode
        int tempVar = 0;
        tempVar ^= (this.variant * (this.variant-79) + 0x641);
        // Mixes the variant term with the payload hash. A computed 0 is stored as TYPE_HASH, so
        // the cached field never stays at the not-computed marker.
        tempVar ^= ((this.value != null) ? (this.value.GetHashCode()) : TYPE_HASH);
        this.hash = (tempVar != 0) ? tempVar : TYPE_HASH;
    }
    return this.hash;
}

}
}
