/*
 * Tagged union for an SQL constant: variant 0 holds non-string text, 1 a string value, 2 is the
 * shared null instance and 3 a BigNumVal. Factories pick the variant, and each as method checks
 * the variant with ensure before casting the stored value. match, matchUnpack and ToString test
 * the variants in the same order. eq and GetHashCode combine the variant with the stored value,
 * and the hash is cached.
 */
using schema.runtime.err;
using genrap.odl_sql.sql.types;
using schema.runtime.datatypes;
using schema.runtime.@internal.datatypes;
using genrap.odl.intf.types.datatypes;
using genrap.odl.intf.types;

namespace genrap.odl_sql.engine.impl.virtualdriver.types {
public class SqlConstantOpt : schema.runtime.datatypes.ImmObject{
// ###### private members
private int hash;
private readonly int variant;
private readonly object value;
// ###### private constructors
private SqlConstantOpt(int variant_) {
// Used only for the payload-free null variant, so value stays null.
hash = 0;
this.variant = variant_;
this.value = null;
}
private SqlConstantOpt(int variant_, object value_) {
hash = 0;
// Every payload variant requires a value, so createNotString(null) or createStringVal(null) fail
// here.
schema.runtime.err.SchemaException.ensure(value_ != null);
this.variant = variant_;
this.value = value_;
}
//  ###### public members
private static readonly genrap.odl_sql.engine.impl.virtualdriver.types.SqlConstantOpt CONST_NULL = new genrap.odl_sql.engine.impl.virtualdriver.types.SqlConstantOpt(2);
// ###### public methods
public static genrap.odl_sql.engine.impl.virtualdriver.types.SqlConstantOpt createNotString(string value) {
return new SqlConstantOpt(0, value);
}

public static genrap.odl_sql.engine.impl.virtualdriver.types.SqlConstantOpt createStringVal(string value) {
return new SqlConstantOpt(1, value);
}

public static genrap.odl_sql.engine.impl.virtualdriver.types.SqlConstantOpt createNull() {
return CONST_NULL;
}

public static genrap.odl_sql.engine.impl.virtualdriver.types.SqlConstantOpt createBigNumVal(BigNumVal value) {
return new SqlConstantOpt(3, value);
}

public static genrap.odl_sql.engine.impl.virtualdriver.types.SqlConstantOpt mkBigNumVal(string bigNum, bool dec) {
// Builds the BigNumVal from its text and dec flag, then wraps it as variant 3.
return genrap.odl_sql.engine.impl.virtualdriver.types.SqlConstantOpt.createBigNumVal(BigNumVal.create(bigNum,dec));
}


public virtual bool isNotString() {
return variant == 0;
}

public virtual string asNotString() {
// Calling this on another variant fails the ensure instead of returning a wrongly typed cast.
schema.runtime.err.SchemaException.ensure(isNotString());
return (string)value;
}

public virtual bool isStringVal() {
return variant == 1;
}

public virtual string asStringVal() {
schema.runtime.err.SchemaException.ensure(isStringVal());
return (string)value;
}

public virtual bool isNull() {
return variant == 2;
}

public virtual bool isBigNumVal() {
return variant == 3;
}

public virtual BigNumVal asBigNumVal() {
schema.runtime.err.SchemaException.ensure(isBigNumVal());
return (BigNumVal)value;
}

public virtual void match() {
if (isNotString()) {
return;
}
if (isStringVal()) {
return;
}
if (isNull()) {
return;
}
if (isBigNumVal()) { 
return;
}
throw ocean.common.Err.errM(this);

}

/// <summary>
/// Calls the accessor of the current variant, so a stored value of the wrong type fails its cast
/// here; the null variant has nothing to unpack.
/// </summary>
public virtual void matchUnpack() {
if (isNotString()) {
asNotString();
} else if (isStringVal()) {
asStringVal();
} else if (isNull()) {
} else if (isBigNumVal()) {
asBigNumVal();
} else {
throw ocean.common.Err.errM(this);

}
}

public override string ToString() {
if (isNotString()) {
return "notString(" + asNotString() + ")";
} else if (isStringVal()) {
return "stringVal(" + asStringVal() + ")";
} else if (isNull()) {
return "null";
} else if (isBigNumVal()) {
return "bigNumVal(" + asBigNumVal() + ")";
} else {
throw SchemaException.err();
}
}


public virtual bool eq(genrap.odl_sql.engine.impl.virtualdriver.types.SqlConstantOpt obj) {
if(obj == null){ return false; }
if(this == obj){ return true; }
// Variants must match and payloads are compared with Equals; only the null variant has no payload,
// so the null branch covers it.
return (variant == obj.variant) && ((value == null) ? (obj.value == null) : ((obj.value != null) && value.Equals(obj.value)));
}
public override bool Equals(object obj_) {
return (obj_ is genrap.odl_sql.engine.impl.virtualdriver.types.SqlConstantOpt) && eq((genrap.odl_sql.engine.impl.virtualdriver.types.SqlConstantOpt)obj_);
}

public override int GetHashCode() {
if(hash == 0) {
// The variant term is 1601 for 0, 1523 for 1, 1447 for 2 and 1373 for 3. It is then mixed with the
// payload hash, or with TYPE_HASH for the null variant.
int h = (variant * (variant - 79) + 1601);
if(value != null){
object val = value;
h = h ^ ((val is string) ? com.ms.vjsharp.lang.StringImpl.hashCode((string)val) : com.ms.vjsharp.lang.ObjectImpl.hashCode(val));
} else {
h = h ^ TYPE_HASH;
}
// A zero result becomes TYPE_HASH, so the cache is not left at its "not computed" marker.
hash = (h != 0) ? h : TYPE_HASH;
}
return hash;
}


private const int TYPE_HASH = -1458656799;
}
}
