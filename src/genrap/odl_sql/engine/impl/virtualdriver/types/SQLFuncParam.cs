/*
 * Represents one function parameter as an immutable triple of an SqlExpr value, an
 * SQLFuncParamType kind and a DataType. create and the three set methods require every part to be
 * non-null and build a new instance, so objects made through them never hold a null part. eq
 * compares the three parts in turn and Equals delegates to it. GetHashCode mixes the parts' hashes
 * into a value that is cached in hash after the first call.
 */
using schema.runtime.err;
using genrap.odl_sql.sql.types;
using schema.runtime.datatypes;
using schema.runtime.@internal.datatypes;
using genrap.odl.intf.types.datatypes;
using genrap.odl.intf.types;

namespace genrap.odl_sql.engine.impl.virtualdriver.types {
public class SQLFuncParam : schema.runtime.datatypes.ImmObject{
// ###### private members
private int hash;
private readonly genrap.odl_sql.sql.types.SqlExpr value;
private readonly genrap.odl_sql.engine.impl.virtualdriver.types.SQLFuncParamType kind;
private readonly genrap.odl.intf.types.datatypes.DataType type;
// ###### private constructors
private SQLFuncParam(genrap.odl_sql.sql.types.SqlExpr value_, genrap.odl_sql.engine.impl.virtualdriver.types.SQLFuncParamType kind_, genrap.odl.intf.types.datatypes.DataType type_) {
hash = 0;
this.value = value_;
this.kind = kind_;
this.type = type_;
}
// ###### public methods
public static genrap.odl_sql.engine.impl.virtualdriver.types.SQLFuncParam create(genrap.odl_sql.sql.types.SqlExpr value, genrap.odl_sql.engine.impl.virtualdriver.types.SQLFuncParamType kind, genrap.odl.intf.types.datatypes.DataType type) {
// Each part is required; a null makes ensure fail before any object is built.
schema.runtime.err.SchemaException.ensure(value != null);
schema.runtime.err.SchemaException.ensure(kind != null);
schema.runtime.err.SchemaException.ensure(type != null);
return new SQLFuncParam(value,kind,type);
}

public virtual genrap.odl_sql.sql.types.SqlExpr getValue() {
return value;
}

public virtual genrap.odl_sql.engine.impl.virtualdriver.types.SQLFuncParamType getKind() {
return kind;
}

public virtual genrap.odl.intf.types.datatypes.DataType getType() {
return type;
}


/// <summary>
/// Returns a copy with the new expression and the current kind and type; the readonly fields of
/// this instance stay unchanged.
/// </summary>
public virtual genrap.odl_sql.engine.impl.virtualdriver.types.SQLFuncParam setValue(genrap.odl_sql.sql.types.SqlExpr value_) {
schema.runtime.err.SchemaException.ensure(value_ != null);
return new SQLFuncParam(value_, getKind(), getType());
}


public virtual genrap.odl_sql.engine.impl.virtualdriver.types.SQLFuncParam setKind(genrap.odl_sql.engine.impl.virtualdriver.types.SQLFuncParamType kind_) {
schema.runtime.err.SchemaException.ensure(kind_ != null);
return new SQLFuncParam(getValue(), kind_, getType());
}


public virtual genrap.odl_sql.engine.impl.virtualdriver.types.SQLFuncParam setType(genrap.odl.intf.types.datatypes.DataType type_) {
schema.runtime.err.SchemaException.ensure(type_ != null);
return new SQLFuncParam(getValue(), getKind(), type_);
}


public override bool Equals(object obj_) {
return (obj_ is genrap.odl_sql.engine.impl.virtualdriver.types.SQLFuncParam) && eq((genrap.odl_sql.engine.impl.virtualdriver.types.SQLFuncParam)obj_);
}

public virtual bool eq(genrap.odl_sql.engine.impl.virtualdriver.types.SQLFuncParam obj) {
if(obj == null){ return false; }
// The same reference short-circuits. Otherwise all three parts must match, checked in value, kind,
// type order and stopping at the first mismatch.
if(this == obj){ return true; }
return genrap.odl_sql.engine.impl.virtualdriver.types.SQLFuncParam.eqValue(this,obj) && genrap.odl_sql.engine.impl.virtualdriver.types.SQLFuncParam.eqKind(this,obj) && genrap.odl_sql.engine.impl.virtualdriver.types.SQLFuncParam.eqType(this,obj);
}

private static bool eqValue(genrap.odl_sql.engine.impl.virtualdriver.types.SQLFuncParam o1, genrap.odl_sql.engine.impl.virtualdriver.types.SQLFuncParam o2) {
genrap.odl_sql.sql.types.SqlExpr v1 = o1.getValue();
genrap.odl_sql.sql.types.SqlExpr v2 = o2.getValue();
// Tolerates nulls even though create rejects them; two nulls count as equal.
return (v1 == null) ? (v2 == null) : ((v2 != null) && v1.eq(v2));
}

private static bool eqKind(genrap.odl_sql.engine.impl.virtualdriver.types.SQLFuncParam o1, genrap.odl_sql.engine.impl.virtualdriver.types.SQLFuncParam o2) {
genrap.odl_sql.engine.impl.virtualdriver.types.SQLFuncParamType v1 = o1.getKind();
genrap.odl_sql.engine.impl.virtualdriver.types.SQLFuncParamType v2 = o2.getKind();
return (v1 == null) ? (v2 == null) : ((v2 != null) && v1.eq(v2));
}

private static bool eqType(genrap.odl_sql.engine.impl.virtualdriver.types.SQLFuncParam o1, genrap.odl_sql.engine.impl.virtualdriver.types.SQLFuncParam o2) {
genrap.odl.intf.types.datatypes.DataType v1 = o1.getType();
genrap.odl.intf.types.datatypes.DataType v2 = o2.getType();
return (v1 == null) ? (v2 == null) : ((v2 != null) && v1.eq(v2));
}


public override string ToString() {
java.lang.StringBuffer sb = new java.lang.StringBuffer();
sb.append("{");
// Output looks like {value=..., kind=supported, type=...}, using each part's ToString.
sb.append("value="); sb.append(((genrap.odl_sql.sql.types.SqlExpr)getValue())); sb.append(", ");
sb.append("kind="); sb.append(((genrap.odl_sql.engine.impl.virtualdriver.types.SQLFuncParamType)getKind())); sb.append(", ");
sb.append("type="); sb.append(((genrap.odl.intf.types.datatypes.DataType)getType())); 
sb.append("}");
return sb.ToString();
}



public override int GetHashCode() {
if(hash == 0) {
int h = TYPE_HASH;
// Each part's hash gets its own constant offset before the XOR, so equal hashes moved between
// parts change the result. The int addition wraps on overflow in the default unchecked context.
h = h ^ (value.GetHashCode() + -1593319903);
h = h ^ (kind.GetHashCode() + -605906716);
h = h ^ (type.GetHashCode() + -605623158);
// A zero result is replaced by TYPE_HASH, so the cache test at the top stays meaningful.
hash = (h != 0) ? h : TYPE_HASH;
}
return hash;
}


private const int TYPE_HASH = -1915420133;
}
}
